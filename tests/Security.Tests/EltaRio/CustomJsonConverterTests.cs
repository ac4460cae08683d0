using System;
using EltaRio;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using Xunit;
using static EltaRio.Basic;

namespace Security.Tests.EltaRio
{
    /// <summary>A union shaped as F# compiles it (as 026's CoreMsgRequest): a case without fields and one holding a record named after the case.</summary>
    [CompilationMapping(SourceConstructFlags.SumType)]
    [JsonConverter(typeof(CustomJsonConverter.UnionTypeConverter))]
    public sealed class Request
    {
        /// <summary>
        /// Tag follows the UnionCase numbers on the members below: 0 for Cancel, 1 for
        /// CreateProfile.
        /// </summary>
        public int Tag { get; }
        /// <summary>
        /// Field 1, 0 marks Item as the first and only field of case 1, so Cancel never carries
        /// one.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        public CreateProfileRequest Item { get; }
        private Request(int tag, CreateProfileRequest item) { Tag = tag; Item = item; }
        /// <summary>
        /// A case without fields is a static property, as F# compiles it, and its Item stays null.
        /// </summary>
        public static Request Cancel { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => new Request(0, null); }
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static Request NewCreateProfile(CreateProfileRequest item) => new Request(1, item);
    }

    public record Profile(string name, string handle);
    /// <summary>
    /// The tuple converter writes the pair as a JSON array, in item order.
    /// </summary>
    public class SignRequest { [JsonConverter(typeof(CustomJsonConverter.TupleTypeConverter))] public Tuple<string, byte[]> Sign { get; set; } }
    public record CreateProfileRequest(Profile CreateProfile);

    public class CustomJsonConverterTests
    {
        [Fact]
        public void UnionsGoToTheCoreFormAndBack()
        {
            // A case without fields is written as its bare name in a string.
            Assert.Equal("\"Cancel\"", JsonConvert.SerializeObject(Request.Cancel));
            Assert.Equal(0, JsonConvert.DeserializeObject<Request>("\"Cancel\"").Tag);

            // The case's record is written as it stands. Its one property bears the case's name,
            // so the object's key names the case.
            var json = "{\"CreateProfile\":{\"name\":\"Work\",\"handle\":\"h1\"}}";
            Assert.Equal(json, JsonConvert.SerializeObject(Request.NewCreateProfile(new CreateProfileRequest(new Profile("Work", "h1")))));
            var read = JsonConvert.DeserializeObject<Request>(json);
            Assert.Equal(new Profile("Work", "h1"), read.Item.CreateProfile);
            // The core's reply envelope names the case inside Ok.
            Assert.Equal("h1", JsonConvert.DeserializeObject<Request>("{\"Ok\":" + json + "}").Item.CreateProfile.handle);

            Assert.Equal("\"Trusted\"", JsonConvert.SerializeObject(TrustedSource.Trusted));
            Assert.Equal(TrustedSource.UntrustedSource, JsonConvert.DeserializeObject<TrustedSource>("\"UntrustedSource\""));
        }

        [Fact]
        public void AnUnknownCaseNameDoesNotThrow()
        {
            // An unknown case name reads as null rather than throwing.
            Assert.Null(JsonConvert.DeserializeObject<TrustedSource>("\"Whatever\""));
        }

        [Fact]
        public void SnakeCaseUnionsUseSnakeCaseNames()
        {
            Assert.Equal("\"roaming_auth\"", JsonConvert.SerializeObject(FlowType.RoamingAuth));
            Assert.Equal(FlowType.UniversalLink, JsonConvert.DeserializeObject<FlowType>("\"universal_link\""));
            // The snake-case lookup, unlike the one above, throws on a name it does not know.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => JsonConvert.DeserializeObject<FlowType>("\"nowhere\""));
        }

        [Fact]
        public void TuplesAreArrays()
        {
            var sign = JsonConvert.DeserializeObject<SignRequest>("{\"Sign\":[\"key\",[1,2,3]]}").Sign;
            Assert.Equal("key", sign.Item1);
            Assert.Equal(new byte[] { 1, 2, 3 }, sign.Item2);
            var json = JsonConvert.SerializeObject(new SignRequest { Sign = sign });
            // Bytes are written as a Base64 string ("AQID" for 1, 2, 3), while reading took them
            // as an array of numbers.
            Assert.Equal("{\"Sign\":[\"key\",\"AQID\"]}", json);
            // Reading the Base64 form back gives the same bytes.
            Assert.Equal(sign.Item2, JsonConvert.DeserializeObject<SignRequest>(json).Sign.Item2);
        }
    }
}
