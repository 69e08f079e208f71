/*
 * Supplies a fixed two-string array through a read-only property.
 */
namespace DevExpress.UserSkins
{
    public class DalneZa
    {
        public DalneZa()
        {
        }

        public string[] SkinInfo
        {
            // Each get builds a new array, so caller edits never persist.
            get { return new string[] { "DalneZa", "dalneza." }; }
        }
    }
}
