/*
 * Lists the outcomes of certificate selection, each naming what decided it, plus an inconclusive
 * outcome and a not-selected outcome.
 */
namespace R75Viewer.Model.UserSettings
{
    public enum CertificateSelectionStateEnum
    {
        InConclusive,
        CallerRequestCertMatchedThumbprint,
        CustomerStateMatchedThumbprint,
        NewCertificateSelected,
        SettingsDefaultCertificate,
        SettingsLastUsedCertificate,
        SetByUserSelection,
        NotSelected
    }
}
