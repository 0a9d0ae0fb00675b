/*
 * Carries the data for a preview event: either a request to clear the preview, or a row id
 * together with a selected folder.
 */
using System;
using EmailRecovery;

namespace PrinoVex.Recovery.OST
{
    public class ShowPreviewEventArgs : EventArgs
    {
        private int m_iRowid;
        private PrinoVex.Recovery.Email.Folder m_SelectedFolder;
        private bool m_bClearValues;

        public int RowID { get { return this.m_iRowid; } set { m_iRowid = value; } }
        public PrinoVex.Recovery.Email.Folder SelectedFolder { get { return m_SelectedFolder; } set { m_SelectedFolder = value; } }
        public bool ClearValues { get { return m_bClearValues; } set { m_bClearValues = value; } }
        /// <summary>
        /// Only ClearValues is set here, so RowID stays 0 and SelectedFolder stays null until they
        /// are set through the properties.
        /// </summary>
        public ShowPreviewEventArgs(bool p_bClearVal)
        {
            m_bClearValues = p_bClearVal;
        }
        public ShowPreviewEventArgs(int p_iRowId, PrinoVex.Recovery.Email.Folder p_selFolder)
        {
            m_bClearValues = false;
            m_iRowid = p_iRowId;
            m_SelectedFolder = p_selFolder;
        }
    }
}
