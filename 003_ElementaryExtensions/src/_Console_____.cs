using ElementaryExtensions.Properties;



namespace ElementaryExtensions
{
    public static partial class ЄConsole
    {
    }
}
