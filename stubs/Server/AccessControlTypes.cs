// Stand-in for the video management server's AccessControlTypes values, with the members the console uses.

namespace CentralServer
{
    public enum AccessControlTypes
    {
        Local,
        join,
        Gallagher,
        Egress,
        Cardax,
        Honeywell,
        Lenel,
        WG,
        Nedap,
        InnerRangeIntegriti,
        EntraPassKantech,
        SatelIntegra,
        RiscoLightSys,
        GenericAdapter,
        None,
        EntraPass,
        C2200,
        C2401,
        CnlSQLServer,
        Door64Key,
        RsAccUsa,
        HikCentralProfessional,
        GallagherCommandCentre,
        GenetecSecurityCenter,
        PaxTonAxim,
    }
}
