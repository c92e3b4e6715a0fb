/// <summary>
/// The program's hidden strings pass through SERT. Here it hands its text back as it is: nothing is decoded.
/// </summary>
public static class Module1
{
    public static string SERT(this string text, int key)
    {
        return text;
    }
}
