using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone" />
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "WorldTimeZone")]
  public enum WorldTimeZone
  {
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.UTC" />
    [EnumMember]
    UTC = -1,
    /// <summary>No time zone set yet: the times are universal (the same value as UTC; not sent to the server).</summary>
    None = -1,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.AzoresCapeVerdeIs" />
    [EnumMember]
    AzoresCapeVerdeIs = 0,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.MidAtlantic" />
    [EnumMember]
    MidAtlantic = 1,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Brasilia" />
    [EnumMember]
    Brasilia = 2,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.BuenosAiresGeorgetown" />
    [EnumMember]
    BuenosAiresGeorgetown = 3,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Newfoundland" />
    [EnumMember]
    Newfoundland = 4,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.AtlanticTimeCanada" />
    [EnumMember]
    AtlanticTimeCanada = 5,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.LaPaz" />
    [EnumMember]
    LaPaz = 6,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.BogotaLima" />
    [EnumMember]
    BogotaLima = 7,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.EasternTimeUSCanada" />
    [EnumMember]
    EasternTimeUSCanada = 8,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.IndianaEast" />
    [EnumMember]
    IndianaEast = 9,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.CentralTimeUSCanada" />
    [EnumMember]
    CentralTimeUSCanada = 10,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.MexicoCityTegucigalpa" />
    [EnumMember]
    MexicoCityTegucigalpa = 11,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Saskatchewan" />
    [EnumMember]
    Saskatchewan = 12,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Arizona" />
    [EnumMember]
    Arizona = 13,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.MountainTimeUSCanada" />
    [EnumMember]
    MountainTimeUSCanada = 14,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.PacificTimeUSCanada" />
    [EnumMember]
    PacificTimeUSCanada = 15,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Alaska" />
    [EnumMember]
    Alaska = 16,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Hawaii" />
    [EnumMember]
    Hawaii = 17,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.MidwayIslandSamoa" />
    [EnumMember]
    MidwayIslandSamoa = 18,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.EniwetokKwajalein" />
    [EnumMember]
    EniwetokKwajalein = 19,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.GreenwichMeanTimeDublinEdinburghLondonLisbon" />
    [EnumMember]
    GreenwichMeanTimeDublinEdinburghLondonLisbon = 20,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.MonroviaCasablanca" />
    [EnumMember]
    MonroviaCasablanca = 21,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.BerlinStockholmRomeBernBrusselsVienna" />
    [EnumMember]
    BerlinStockholmRomeBernBrusselsVienna = 22,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.ParisMadridAmsterdam" />
    [EnumMember]
    ParisMadridAmsterdam = 23,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.PragueWarsawBudapest" />
    [EnumMember]
    PragueWarsawBudapest = 24,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.AthensHelsinkiIstanbul" />
    [EnumMember]
    AthensHelsinkiIstanbul = 25,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Cairo" />
    [EnumMember]
    Cairo = 26,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.EasternEurope" />
    [EnumMember]
    EasternEurope = 27,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.HararePretoria" />
    [EnumMember]
    HararePretoria = 28,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Israel" />
    [EnumMember]
    Israel = 29,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.BaghdadKuwaitNairobiRiyadh" />
    [EnumMember]
    BaghdadKuwaitNairobiRiyadh = 30,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.MoscowStPetersburgKazanVolgograd" />
    [EnumMember]
    MoscowStPetersburgKazanVolgograd = 31,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Tehran" />
    [EnumMember]
    Tehran = 32,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.AbuDhabiMuscatTbilisi" />
    [EnumMember]
    AbuDhabiMuscatTbilisi = 33,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Kabul" />
    [EnumMember]
    Kabul = 34,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.IslamabadKarachiEkaterinburgTashkent" />
    [EnumMember]
    IslamabadKarachiEkaterinburgTashkent = 35,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.BombayCalcuttaMadrasNewDelhiColombo" />
    [EnumMember]
    BombayCalcuttaMadrasNewDelhiColombo = 36,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.AlmatyDhaka" />
    [EnumMember]
    AlmatyDhaka = 37,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.BangkokJakartaHanoi" />
    [EnumMember]
    BangkokJakartaHanoi = 38,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.BeijingChongqingUrumqi" />
    [EnumMember]
    BeijingChongqingUrumqi = 39,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.HongKongPerthSingaporeTaipei" />
    [EnumMember]
    HongKongPerthSingaporeTaipei = 40,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.TokyoOsakaSapporoSeoulYakutsk" />
    [EnumMember]
    TokyoOsakaSapporoSeoulYakutsk = 41,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Adelaide" />
    [EnumMember]
    Adelaide = 42,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Darwin" />
    [EnumMember]
    Darwin = 43,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.CanberraMelbourneSydney" />
    [EnumMember]
    CanberraMelbourneSydney = 44,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.GuamPortMoresbyVladivostok" />
    [EnumMember]
    GuamPortMoresbyVladivostok = 45,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Hobart" />
    [EnumMember]
    Hobart = 46,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.MagadanSolomonIsNewCaledonia" />
    [EnumMember]
    MagadanSolomonIsNewCaledonia = 47,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.FijiKamchatkaMarshallIs" />
    [EnumMember]
    FijiKamchatkaMarshallIs = 48,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.WellingtonAuckland" />
    [EnumMember]
    WellingtonAuckland = 49,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.TijuanaBajaCalifornia" />
    [EnumMember]
    TijuanaBajaCalifornia = 50,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Brisbane" />
    [EnumMember]
    Brisbane = 51,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Caracas" />
    [EnumMember]
    Caracas = 52,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.ChihuahuaLaPazMazatlan" />
    [EnumMember]
    ChihuahuaLaPazMazatlan = 53,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Chetumal" />
    [EnumMember]
    Chetumal = 54,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.AtlanticStandardTime" />
    [EnumMember]
    AtlanticStandardTime = 55,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.CentralTimeLatinAmerica" />
    [EnumMember]
    CentralTimeLatinAmerica = 56,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.PuntaArenasAsuncion" />
    [EnumMember]
    PuntaArenasAsuncion = 57,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.EasterIsland" />
    [EnumMember]
    EasterIsland = 58,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.CentralEurope" />
    [EnumMember]
    CentralEurope = 59,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.WorldTimeZone.Kaliningrad" />
    [EnumMember]
    Kaliningrad = 60,
  }
}
