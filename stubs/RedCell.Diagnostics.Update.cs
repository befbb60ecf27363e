// Stand-in for the outside update library RedCell.Diagnostics.Update, which no registry serves.
// ChangeHostPanel, Checksum, DebugPanel and Notifications import its namespace and call nothing in
// it, so the stand-in declares just that namespace.
namespace RedCell.Diagnostics.Update
{
}
