// Namespace the Iface_* reply files import.
namespace PROTOCOL.GAME { }
