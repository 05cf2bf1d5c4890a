using System;
using System.Collections.Generic;
#nullable enable

namespace HttpPoster
{
    // HTTPリクエスト情報
    public class HttpReqMessage
    {
        // ボディのコンテンツタイプ
        public enum CONTENTTYPE
        {
            TEXT = 0,	// text/plain
            JSON = 1,	// application/json
            FORM = 2,	// application/x-www-form-urlencoded
            FILE = 3,	// multipart/form-data (ファイル添付)
        };

        public string Title { get; set; } = string.Empty;
        public string HttpURL { get; set; } = string.Empty;
        public string BodyMessage { get; set; } = string.Empty;
        public HttpClientCtrl.METHOD HttpMethod { get; set; } = HttpClientCtrl.METHOD.POST;
        public CONTENTTYPE BodyType { get; set; } = CONTENTTYPE.TEXT;
        // クエリ
        public List<HttpReqQuery> Querys = new List<HttpReqQuery>();
        // 変数
        public List<HttpReqVariable> Variables = new List<HttpReqVariable>();
        // 送信間隔時間(ms)
        public int IntervalTime { get; set; } = 0;
        // リクエスト繰り返し回数
        public int RepeatCount { get; set; } = 1;
        // 認証情報
        public HttpAuth Auth = new HttpAuth();

        // コピー
        public void Copy(HttpReqMessage src)
        {
            // Queries, variables and auth are copied into new objects, so the copy shares nothing
            // that can change under the source.
            Title = src.Title;
            HttpURL = src.HttpURL;
            BodyMessage = src.BodyMessage;
            HttpMethod = src.HttpMethod;
            BodyType = src.BodyType;
            Querys.Clear();
            foreach (HttpReqQuery query in src.Querys)
            {
                Querys.Add(new HttpReqQuery { Key = query.Key, Value = query.Value });
            }
            Variables.Clear();
            foreach (HttpReqVariable variable in src.Variables)
            {
                HttpReqVariable data = new HttpReqVariable();
                data.Copy(variable);
                Variables.Add(data);
            }
            IntervalTime = src.IntervalTime;
            RepeatCount = src.RepeatCount;
            Auth.Copy(src.Auth);
        }
    }
}
