/*
 * Opens the real wizard and looks up its controls by their text. It checks that the start page
 * shows with Next disabled and that Next on the single page closes and disposes the form. Tests in
 * this assembly run one at a time.
 */
using System.Linq;
using System.Windows.Forms;
using TorreTor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    /// <summary>
    /// Depth-first search returning the first control whose Text equals the given text, or null if
    /// none does.
    /// </summary>
    static Control Find(Control parent, string text)
    {
        foreach (Control c in parent.Controls)
        {
            Control found = c.Text == text ? c : Find(c, text);
            if (found != null)
                return found;
        }
        return null;
    }

    [Fact]
    public void WizardShowsPageWithNextDisabledAndClosesAfterLastPage()
    {
        MainForm form = new MainForm();
        form.Show();
        Assert.NotNull(Find(form, "Ultima Online Installation starten"));
        Assert.False(Find(form, "Weiter >").Enabled);

        form.SetNextEnable(true);
        Assert.True(Find(form, "Weiter >").Enabled);
        form.Weiter();
        // Closing a form opened with Show disposes it, so IsDisposed shows that the wizard ended.
        Assert.True(form.IsDisposed);
    }
}
