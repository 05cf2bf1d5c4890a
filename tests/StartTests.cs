using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace HttpPoster.Tests
{
    public class StartTests : TestBase
    {
        [Fact]
        public void FirstStartBeginsTrialAndOpensMainForm()
        {
            using (var form = new HttpPoster())
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.True(HttpPoster.AppConfig.IsTrial());
                Assert.True(File.Exists("httpposter.ini"));
            }
        }

        [Fact]
        public void WithoutLicenceOrTrialRegistrationIsAskedAndCancelEndsTheProgram()
        {
            File.WriteAllText("httpposter.ini", "<http_poster_config><language /></http_poster_config>");
            using (var form = new HttpPoster())
            {
                Assert.Equal("UserRegistDialog\n", CloseDialogs(() => form.Show()));
                Assert.False(form.Visible);
            }
        }
    }
}
