// Stand-in for the ArabicSupport plug-in, which reshapes Arabic text for display. Nothing is drawn
// here, so the text is returned as given.
namespace ArabicSupport
{
    public static class ArabicFixer
    {
        public static string Fix(string text, bool showTashkeel, bool useHinduNumbers)
        {
            return text;
        }
    }
}
