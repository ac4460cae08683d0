// Namespaces the app's files import that hold nothing else here (the one thing used from them is
// RawCharacterStrings).
namespace KeyMaker.Models { }
namespace KeyMaker.InputInjection { }
namespace KeyMaker { static class AppConfig { } }
namespace ALLATIA.Theme { }
namespace ALLATIA.WinApp.Md { }
namespace EltaRio.Messaging { }
namespace EltaRio.Bio { }
namespace TelroRel.Alert { }
namespace DorraFen.Version { }
namespace BIThirdPartyLib { }
namespace CoreClient.Logic { }
namespace KmClient.Sdk.Common { }
namespace JalriTro.Actions { }
namespace JalriTro.Config { }
namespace JalriTro.Credential { }
namespace JalriTro.DesktopLogin { }
namespace JalriTro.Entitlement { }
namespace JalriTro.ImportCredentials { }
namespace JalriTro.KeyEvent { }
namespace JalriTro.Layered { }
namespace CoreClient.VerifyUser { }
namespace CoreClient.Biometrics { }
namespace CoreClient.ServerCredentialModule.ServerCredential { }

namespace ALLATIA.WinApp.UIUtilities
{
    /// <summary>
    /// Control characters as text input delivers them: SYN is what Ctrl+V arrives as.
    /// </summary>
    static class RawCharacterStrings
    {
        public const string SYNCHRONOUS_IDLE = "\u0016";
        public const char BACKSPACE = '\b';
    }
}
