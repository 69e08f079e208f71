// Placeholder for the product's hidden strings (see README): DecodeBase64Text returns its argument
// unchanged, never the decoded text, so hidden names stand as the code gives them.
namespace ObtaTia.WinReporterLibrary
{
    internal static class StringTransforms
    {
        public static string DecodeBase64Text(string text)
        {
            return text;
        }
    }
}
