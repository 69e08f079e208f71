/*
 * Finds an open tabbed MDI document with a given form type and internal name so it can be reused,
 * reports its page index through a ref parameter, and selects pages by index. The static
 * MdiManager must be set before either method is called.
 */
using System;
using DevExpress.XtraTabbedMdi;
using ObtaTia.DocumentLibrary.DocumentForms;

namespace ObtaTia.DocumentLibrary
{
    public static class MdiHelper
    {
        public static XtraTabbedMdiManager MdiManager;

        public static DocumentForm SearchEquivalentDocument(Type documentFormType, string internalName, ref int iPreviousDoc)
        {
            if (string.IsNullOrEmpty(internalName))
                return null;

            DocumentForm df = null;

            // With one page or none, no match is returned.
            if (MdiManager.Pages.Count <= 1)
                return null;

            // The first non-busy match wins; iPreviousDoc is written only on a match.
            for (int i = 0; i < MdiManager.Pages.Count; ++i)
            {
                DocumentForm f;

                f = MdiManager.Pages[i].MdiChild as DocumentForm;
                if ((f.GetType() == documentFormType) &&
                    !f.IsBusy &&
                    (f.InternalName == internalName))
                {
                    iPreviousDoc = i;
                    df = f;

                    break;
                }
            }
            return df;
        }

        public static void SelectPage(int iPage)
        {
            // iPage must be a valid index into Pages.
            MdiManager.SelectedPage = MdiManager.Pages[iPage];
        }
    }
}
