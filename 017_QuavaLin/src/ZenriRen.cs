/*
 * Enumerations shared across the library for result outcomes, registration errors, credential
 * states, URL handling kinds, enrollment, tenant and key types.
 */
namespace QuavaLin;

public enum ResultType { Error, Success }
public enum RegistrationErrorType { None, General, LinkInvalid, DuplicateCredential, UnableToCheck }
public enum CredentialState { Active, UserSuspended, UserDeleted, DeviceDeleted, Invalid, Deleted }
public enum HandleURLType { Register, Bind, SelfIssue, Authenticate, Unknown, Device, Refresh }
public enum WDLEnrollmentType { Legacy, Modern, NotSpecified }
public enum TenantType { Unknown, V0, V1, }
public enum KeyType { Unknown, Credential, Managed, SecurityKey, PGP }
