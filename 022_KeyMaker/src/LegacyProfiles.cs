using System;
using System.Linq;
using System.Threading.Tasks;
using CaltaBex;
using JalriTro;
using QuavaLin;
using ZendaLix;
using Newtonsoft.Json;

// What the legacy profiles screen (ProfilesView and its cards, which nothing opens) reads: a
// profile is a V0 credential of the core.
namespace KeyMaker
{
    public sealed partial class CoreClient
    {
        public Profile[] GetAllProfiles() => (GetAllCredentials() ?? Array.Empty<ICredential>()).OfType<CredentialV0>()
            .Select(c => new Profile(c.Handle, c.Name, c.LightLogoURL, c.LoginUri) { KeyHandle = c.KeyHandle, Created = c.Created })
            .ToArray();

        /// <summary>Null on success, else the error.</summary>
        public string DeleteProfile(string handle) => DeleteCredentialV0(handle)?.Message;

        public bool IsExporting() => NetMap.exportCredentialIStore.State.Mode.IsExporting;

        public void ExportProfiles(string[] handles) => Task.Run(() => Array.ForEach(handles, ExportCredential));

        public void CancelExportProfiles() => CancelExportCredential();
    }

    public partial class MainWindow
    {
        public CoreClient CoreClient => App.CurrentApplication.CoreClient;

        public Profile[] Profiles { get; private set; } = Array.Empty<Profile>();

        public bool HasProfiles => Profiles.Length > 0;

        /// <summary>A profile was picked in the list: the page hears of it.</summary>
        public void SelectedProfile(Profile profile) => CurrentView?.OnSelectProfile(profile);

        public void SelectProfile(string handle) => CurrentView?.OnSelectProfileHandle(handle);
    }

    public partial class App
    {
        public string SelectedProfile { get; set; }

        public Profile GetProfile(string handle) => KeyMaker.MainWindow.Current?.Profiles.FirstOrDefault(p => p.Handle == handle);
    }

    /// <summary>
    /// The service's answer whether a profile is enrolled in desktop login (its ping), with the
    /// handle the answer is for; no answer counts as an error.
    /// </summary>
    public static class WDLEnrollment
    {
        public static async Task<Tuple<string, BIPingResponse>> Ping(string handle)
        {
            using var client = new Client(DorraFen.EndPointVars.EndPointVars.SyroFenPipeName);
            var message = new SyroFenPingMessage { UserSid = System.Security.Principal.WindowsIdentity.GetCurrent().User?.Value, ProfileHandle = handle };
            var response = await client.SendMessage(message.Envelope());
            var ping = response.ResponseType == BIResponseType.Result ? JsonConvert.DeserializeObject<SyroFenPingResponse>(response.ResponseData) : null;
            return Tuple.Create(handle, ping?.Response ?? BIPingResponse.Error);
        }
    }
}
