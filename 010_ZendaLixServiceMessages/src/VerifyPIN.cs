/*
 * Carries a PIN check: a request with a SID and a PIN, and a reply saying whether the PIN was
 * valid, each serialized with Newtonsoft.Json. As in the recovery-key messages, FromJSON and
 * ToJSON return null on any exception.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace ZendaLix.ServiceMessages;

[DataContract]
public class VerifyPIN
{
    [DataMember]
    public string SID;
    [DataMember]
    public string PIN;

    public VerifyPIN(string sid, string pin)
    {
        SID = sid;
        PIN = pin;
    }

    public static VerifyPIN FromJSON(string json)
    {
        try
        {
            return JsonConvert.DeserializeObject<VerifyPIN>(json);
        }
        catch
        {
            return null;
        }
    }

    public static string ToJSON(VerifyPIN query)
    {
        try
        {
            return JsonConvert.SerializeObject(query);
        }
        catch
        {
            return null;
        }
    }
}

[DataContract]
public class VerifyPINResponse
{
    /// <summary>
    /// Plain bool, so there is no unknown state here: a reply reads either true or false.
    /// </summary>
    [DataMember]
    public bool ValidPIN;

    public VerifyPINResponse(bool valid)
    {
        ValidPIN = valid;
    }

    public static VerifyPINResponse FromJSON(string json)
    {
        try
        {
            return JsonConvert.DeserializeObject<VerifyPINResponse>(json);
        }
        catch
        {
            // Callers cannot tell a malformed reply from a missing one, since both come back as
            // null.
            return null;
        }
    }

    public static string ToJSON(VerifyPINResponse query)
    {
        try
        {
            return JsonConvert.SerializeObject(query);
        }
        catch
        {
            return null;
        }
    }
}
