/*
 * Plain data classes that Newtonsoft.Json fills from error payloads. The JSON keys "Msg" and
 * "Underlying" land in Message and ErrorMessage, and URLResultError adds a nested Info object and
 * a custom message to the base fields.
 */
using Newtonsoft.Json;


namespace QuavaLin
{
    public class ClientError
    {
        [JsonProperty("Domain")]
        public string Domain { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Msg")]
        public string Message { get; set; }

        [JsonProperty("Underlying")]
        public string ErrorMessage { get; set; }
    }


    public class URLResultError : ClientError
    {
        public class URLInfo
        {
            [JsonProperty("Operation")]
            public string Operation { get; set; }

            [JsonProperty("ProfileHandle")]
            public string ProfileHandle { get; set; }

            [JsonProperty("ProfileName")]
            public string ProfileName { get; set; }

            [JsonProperty("ProfileLogoURL")]
            public string ProfileLogoURL { get; set; }

            public URLInfo() { }
        }

        [JsonProperty("Info")]
        public URLInfo Info;

        [JsonProperty("CustomMessage")]
        public string CustomMessage { get; set; }
    }
}
