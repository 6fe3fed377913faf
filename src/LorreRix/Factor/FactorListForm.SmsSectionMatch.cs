/*
 * Checks whether an SMS section matches the form's current document type by comparing the
 * section's ID with the type id converted from docType.
 */
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Forms;
using Common;

namespace LorreRix.Factor {
    public partial class FactorListForm : LocalForm {
        private bool MatchesDocumentType(SMSSection a) {
            return a.ID == (int)DatabaseHelper.ToDocTypeId(docType);
        }
    }
}
