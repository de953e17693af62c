/// <summary>
/// Lists the three screens the interface switches between.
/// </summary>
public enum ActiveScreen
{
    Menu,
    Game,
    Tutorial
}
