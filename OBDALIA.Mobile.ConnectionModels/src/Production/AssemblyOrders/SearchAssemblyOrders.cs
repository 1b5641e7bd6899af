using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    /// <summary>
    /// Every filter that is set narrows the result; the string filters match exactly, as their own
    /// comments state.
    /// </summary>
    [DataContract]
    public class SearchAssemblyOrdersRequest : ServiceRequest
    {
        /// <summary>
        /// Direct index lookups alongside the free filters below.
        /// </summary>
        [DataMember]
        public long? AssemblyOrderInx { get; set; }

		[DataMember]
		public long? AssemblyOrderProductionPositionInx { get; set; }

        /// <summary>
        /// Fertigungsauftragsnummer (exakte Übereinstimmung)
        /// </summary>
        [DataMember]
        public string AssemblyOrderNumber { get; set; }

        /// <summary>
        /// Produzierte Artikelnummer (exakte Übereinstimmung)
        /// </summary>
        [DataMember]
        public string ProductionItemNumber { get; set; }

        /// <summary>
        /// Verbrauchte Artikelnummer (exakte Übereinstimmung)
        /// (Artikel einer Stückliste, die im Fertigungsauftrag schon mal als Verbrauchsposition
        /// existiert, ob als Ist-Verbrauch oder als Zusatzverbrauch).
        /// 
        /// Wird dieser Filter gesetzt werden immer nur die Fertigungsaufträge angezeigt, die bereits
        /// einen Verbrauch mit dem übergebenen Artikel haben.
        /// </summary>
        [DataMember]
        public string ConsumptionItemNumber { get; set; }

        /// <summary>
        /// Produzierte Seriennummer (exakte Übereinstimmung)
        /// </summary>
        [DataMember]
        public string ProductionSerialNumber { get; set; }

        /// <summary>
        /// Produzierte Chargennummer (exakte Übereinstimmung)
        /// </summary>
        [DataMember]
        public string ProductionLotNumber { get; set; }

        /// <summary>
        /// Wenn gesetzt, dann nur die NICHT abgeschlossenen FAs berücksichtigen
        /// </summary>
        [DataMember]
        public bool? IsFinished { get; set; }

        /// <summary>
        /// When set, indicates the maximum return result count
        /// </summary>
        [DataMember]
        public int? MaxReturnItems { get; set; }

        /// <summary>
        /// Search for the assembly orders of the specified cost center (production cost center)
        /// </summary>
        [DataMember]
        public long? ProductionCostCenter { get; set; }

        /// <summary>
        /// Search for the assembly order of this employee specified by the employee number
        /// </summary>
        [DataMember]
        public long? ProductionEmployeeNumber { get; set; }

        /// <summary>
        /// If set only assembly orders which contain a technical position with at least on active work step of the item with the given main item group
        /// </summary>
        [DataMember]
        public long? ProductionMainGroupNumber { get; set; }

        /// <summary>
        /// If set only assembly orders which contain a technical position with at least on active work step of the item with the given item main group and item group
        /// </summary>
        [DataMember]
        public long? ProductionAssortmentNumber { get; set; }

        /// <summary>
        /// If set only assembly orders which contain a technical position with at least on active work step of the item with the given item main group, item group and item group
        /// </summary>
        [DataMember]
        public long? ProductionGroupNumber { get; set; }

        /// <summary>
        /// If set only assembly orders which contain a technical position with at least on active work step of the item with the given item main group, item, group, item group and item row
        /// </summary>
        [DataMember]
        public long? ProductionRowNumber { get; set; }

        /// <summary>
        /// Zeichnet Seriennummern und Chargennummer | austauschbar aus.
        /// Der Zusatz im System erfolgt, um möglicherweise bestehende Integrationen nicht zu
        /// unterbrechen (z.B. standardmäßigen Fertigmeldungsvorgang).
        /// Die Zusatzfunktion darf NICHT im Hintergrund aktiviert sein, da das zu unerwünschten
        /// Ergebnissen führt. Es soll mit dieser Funktion ein Seriennummer
        /// </summary>
        [DataMember]
        public bool SerialAndLotInterchangeable { get; set; }
    }

    /// <summary>
    /// TotalItems is nullable and may differ from the list length when MaxReturnItems limits the
    /// result.
    /// </summary>
    [DataContract]
    public class SearchAssemblyOrdersResponse : ServiceResponse
    {
        [DataMember]
        public List<FoundAssemblyOrder> AssemblyOrders { get; set; }

        [DataMember]
        public int? TotalItems { get; set; }
    }
}
