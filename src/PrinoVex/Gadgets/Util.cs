using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Small user-interface helpers shared by the windows.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Shows an information message box with an OK button.
        /// </summary>
        public static void ShowAlert(string p_strTitle, string p_strMessage)
        {
            MessageBox.Show(p_strMessage, p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
