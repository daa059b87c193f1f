/// <summary>
/// Hidden strings: a number stands for each text. The texts themselves are not part of this suite,
/// so each number gives a stable text made from the number itself; the same number always gives
/// the same text, so an ini key made from it is written and read under one name.
/// </summary>
internal static class ConfigStrings
{
    internal static string cd(int number)
    {
        return "S" + number.ToString("X8");
    }
}
