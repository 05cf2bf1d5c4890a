/*
 * Saves settings, request lists and the send history to files in the test folder, then reads them
 * back into fresh objects. Each test checks that every field set beforehand returns unchanged.
 * Sample builds one request that uses each kind of part (query, variable, authentication) and is
 * shared by the request and history tests.
 */
using Xunit;

namespace HttpPoster.Tests
{
    public class FileTests : TestBase
    {
        [Fact]
        public void SettingsFileRoundTrip()
        {
            var config = new AppSettingFile();
            config.SetLanguage("ja-JP");
            config.SetLogEnabled(true);
            config.SetLogSaveFolder("logs");
            // SetTrial marks a trial start, so the reloaded file must report a trial and no
            // licence.
            config.SetTrial();
            Assert.True(config.SaveFile());

            var loaded = new AppSettingFile();
            Assert.True(loaded.LoadFile());
            Assert.Equal("ja-JP", loaded.GetLanguage());
            Assert.True(loaded.GetLogEnabled());
            // The folder comes back with a path separator appended to the stored name.
            Assert.Equal("logs\\", loaded.GetLogSaveFolder());
            Assert.True(loaded.IsTrial());
            Assert.False(loaded.IsLicence());
        }

        /// <summary>
        /// Sets a non-default value in every field the round trips check, so a field that is not
        /// saved or loaded shows up as a mismatch.
        /// </summary>
        internal static HttpReqMessage Sample(string url)
        {
            var msg = new HttpReqMessage { Title = "t", HttpURL = url, BodyMessage = "{\"a\":1}",
                HttpMethod = HttpClientCtrl.METHOD.PUT, BodyType = HttpReqMessage.CONTENTTYPE.JSON,
                IntervalTime = 250, RepeatCount = 3 };
            msg.Querys.Add(new HttpReqQuery { Key = "k", Value = "{n}" });
            msg.Variables.Add(new HttpReqVariable { Name = "n", Type = HttpReqVariable.DATATYPE.STRING,
                InitVal = "x", FileName = "list.txt" });
            msg.Auth.UsedAuth = true;
            msg.Auth.UserName = "user";
            msg.Auth.Password = "pass";
            return msg;
        }

        [Fact]
        public void RequestFileRoundTrip()
        {
            // The relative name resolves against the test's own current folder.
            var file = new HttpRequestFile { FileName = "requests.xml" };
            file.HttpReqests.Add(Sample("http://a/"));
            file.SaveFile();

            var loaded = new HttpRequestFile { FileName = "requests.xml" };
            loaded.LoadFile();
            HttpReqMessage msg = Assert.Single(loaded.HttpReqests);
            // Comparing tuples checks all the scalar fields in one assertion and shows every value
            // on failure.
            Assert.Equal(("t", "http://a/", "{\"a\":1}", HttpClientCtrl.METHOD.PUT, HttpReqMessage.CONTENTTYPE.JSON, 250, 3),
                (msg.Title, msg.HttpURL, msg.BodyMessage, msg.HttpMethod, msg.BodyType, msg.IntervalTime, msg.RepeatCount));
            Assert.Equal(("k", "{n}"), (msg.Querys[0].Key, msg.Querys[0].Value));
            HttpReqVariable v = Assert.Single(msg.Variables);
            Assert.Equal(("n", HttpReqVariable.DATATYPE.STRING, "x", "list.txt"), (v.Name, v.Type, v.InitVal, v.FileName));
            Assert.Equal((true, "user", "pass"), (msg.Auth.UsedAuth, msg.Auth.UserName, msg.Auth.Password));
        }

        [Fact]
        public void HistoryFileRoundTripKeepsTheNewestFirst()
        {
            var history = new HttpOneShotFile();
            // SetListTop puts a message first. Adding a, then b, then a again gives [a, b],
            // because the repeated URL moves to the top instead of adding a second entry.
            history.SetListTop(Sample("http://a/"));
            history.SetListTop(Sample("http://b/"));
            history.SetListTop(Sample("http://a/"));
            history.SaveFile();

            var loaded = new HttpOneShotFile();
            loaded.LoadFile();
            Assert.Equal(new[] { "http://a/", "http://b/" }, loaded.HttpReqests.ConvertAll(m => m.HttpURL));
            HttpReqMessage msg = loaded.HttpReqests[0];
            // The newest entry must keep its method, body type, body, query value and password
            // after loading.
            Assert.Equal((HttpClientCtrl.METHOD.PUT, HttpReqMessage.CONTENTTYPE.JSON, "{\"a\":1}", "{n}", "pass"),
                (msg.HttpMethod, msg.BodyType, msg.BodyMessage, msg.Querys[0].Value, msg.Auth.Password));
        }
    }
}
