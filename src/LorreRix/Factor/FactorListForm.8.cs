using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.CommandLine;
using ValdaLor.Core;
using ValdaLor.Forms;
using EasyDateTime;
using Common;

namespace LorreRix.Factor {
    public partial class FactorListForm : LocalForm {
        /// <summary>
        /// Document kind this list shows; section matching depends on it.
        /// </summary>
        private DocTypes docType;
        /// <summary>
        /// True only when the section's ID equals the numeric code stored for the form's current
        /// document type.
        /// </summary>
        private bool MatchesDocumentType(SMSSection a) {
            return a.ID == (int)DatabaseHelper.ToDocTypeId(docType);
        }
    }
}
