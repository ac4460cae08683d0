/*
 * An empty class that nothing outside it can construct, because its only constructor is private.
 */
namespace TelroRel {
    public class KeyStore {

        private KeyStore() { }
    }
}
