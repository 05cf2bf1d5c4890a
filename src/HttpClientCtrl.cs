using System;
#nullable enable

namespace HttpPoster
{
    // HTTP送信制御
    public class HttpClientCtrl
    {
        // HTTPメソッド
        public enum METHOD
        {
            POST = 0,
            GET = 1,
            PUT = 2,
            DELETE = 3,
        };
    }
}
