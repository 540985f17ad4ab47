/*
 * Runs a page-by-page wizard inside pagePanel. The constructor creates one InstallDetails bound to
 * this form and hands it to each page, so the pages share install state. ShowPage swaps in a page,
 * enables Back only after the first page, re-enables Next and then calls the page's Do. Next, Back
 * and Finish act only when the page's Weiter, Zurueck or Beenden returns true. Cancel notifies the
 * page and closes regardless.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorreTor
{
    public partial class MainForm : Form
    {
        private InstallDetails id;
        private List<WizardUserControl> pages = new List<WizardUserControl>();
        private int currentPage;

        public MainForm()
        {
            InitializeComponent();
            id = new InstallDetails(this);
            pages.Add(new UltimaInstallStartUserControl(id));
            ShowPage(0);
        }

        private void ShowPage(int index)
        {
            currentPage = index;
            pagePanel.Controls.Clear();
            pages[index].Dock = DockStyle.Fill;
            pagePanel.Controls.Add(pages[index]);
            zurueckButton.Enabled = index > 0;
            // Next is enabled before Do runs, so a page can disable it again; the UI test finds it
            // disabled on the start page.
            SetNextEnable(true);
            pages[index].Do();
        }

        public void SetNextEnable(bool enable)
        {
            weiterButton.Enabled = enable;
        }

        public void Weiter()
        {
            if (false == pages[currentPage].Weiter())
                return;
            // Next on the last page ends the wizard by closing the form.
            if (currentPage + 1 < pages.Count)
                ShowPage(currentPage + 1);
            else
                Close();
        }

        private void zurueckButton_Click(object sender, EventArgs e)
        {
            // Back is disabled on page 0, so currentPage - 1 never drops below zero here.
            if (pages[currentPage].Zurueck())
                ShowPage(currentPage - 1);
        }

        private void weiterButton_Click(object sender, EventArgs e)
        {
            Weiter();
        }

        private void abbrechenButton_Click(object sender, EventArgs e)
        {
            pages[currentPage].Abbrechen();
            Close();
        }

        private void beendenButton_Click(object sender, EventArgs e)
        {
            if (pages[currentPage].Beenden())
                Close();
        }
    }
}
