/*
 * Checks that frmLSPrompt shows the text set through lblLightPromptValue and that clicking its
 * accept button, as Enter would, disposes it.
 */
using Xunit;

namespace LightSensorTest.Tests
{
    public class FormTests
    {
        [Fact]
        public void PromptShowsItsTextAndEnterClosesIt()
        {
            var form = new frmLSPrompt { lblLightPromptValue = "Cover the sensor" };
            form.Show();

            Assert.Equal("Cover the sensor", form.lblLightPrompt.Text);
            form.AcceptButton.PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
