/*
 * Picks one item at random, with odds proportional to its weight. The dictionary overload copies
 * its pairs into parallel arrays and passes them to the array overload.
 */
using System.Collections.Generic;
using UnityEngine;

public static class RandomUtils{

    public static T WeightedRandom<T>(Dictionary<T, float> input)
    {
        T[] keys = new T[input.Keys.Count];
        float[] vals = new float[input.Values.Count];
        int i = 0;
        foreach (T key in input.Keys)
        {
            keys[i] = key;
            vals[i] = input[key];
            i++;
        }
        return WeightedRandom<T>(keys, vals);
    }
    public static T WeightedRandom<T>(T[] _objects, float[] _weights)
    {
        // Holds running totals: weights 1 and 3 give 1 and 4, so a draw of 2.5 picks the second
        // item.
        float[] chancebox = new float[_weights.Length];
        float total = 0;
        float sum = 0;
        for (int i = 0; i < chancebox.Length; i++)
        {
            total += _weights[i];
            chancebox[i] = total;
        }
        sum = UnityEngine.Random.Range(0, total);

        for (int i = 0; i < chancebox.Length; i++)
        {
            if (sum < chancebox[i])
                return _objects[i];
        }
        // Reached when there are no weights, since the loop then never runs.
        return default(T);
    }
}
