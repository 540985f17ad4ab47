/*
 * Hooks MainForm calls on its current page; it moves or closes only when Weiter, Zurueck or
 * Beenden returns true.
 */
using System.Windows.Forms;

namespace TorreTor
{
    public abstract class WizardUserControl : UserControl
    {
        public abstract void Abbrechen();
        public abstract bool Beenden();
        public abstract bool Weiter();
        public abstract bool Zurueck();
        public abstract bool Do();
    }
}
