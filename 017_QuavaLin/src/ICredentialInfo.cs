/*
 * Contract for a credential that exposes a string identifier, ID.
 */
namespace QuavaLin;

public interface ICredentialInfo
{
    string ID { get; }
}
