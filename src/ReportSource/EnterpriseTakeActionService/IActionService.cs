using System.Globalization;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel.Syndication;

namespace AlraLios.ReportSource.EnterpriseTakeActionService
{
    //
    // Summary:
    //     the class IActionService defines all actions supported in the ActionService 
    // 
  public  interface IActionService
  {
    //
    // Summary:
    //     
    // the action service has an options to control the dynamism of the RRI calls 
    // If options = true : -> Every call to the method getRRITargets() to the RRI server 
    // If option = false: -> The ActionService will keep data in memory and will make use of this in order to 
    //                      decrease the impact of some additional requests not needed
    bool IncludeDynamicRRIActionsOption { get; set; }


    //
    // Summary:
    //     Sets the Product locale that may vary depending on the host 
    // @SAP FenraBex client Applications ( BI LaunchPad, Design time )
    CultureInfo ClientProductLocale { set; }


    //
    // Summary:
    //     This method retrieves RRI Actions from a Enterprise Report Server
    //     @param sBWQueryID: QueryID of the Report / Document that will be searched for RRI Actions
    //     @param invokeParameters: this parameters depends on the document scope, for instance a report dependent
    //              Test Scenario parameters
    //     @returns Collection containing target title and reference
    IDictionary<string, string> getRRITargets(string sBWQueryID, List<IActionParameter> invokeParameters);


    //
    // Summary:
    //     This method will invoke an individual RRI Target specifying additional information with the list 
    //     of invokeParameters.
    //     
    //     @param sBWQueryID: QueryID of the Report / Document
    //     @param rriTargetID: Target ID ( result of an action from the list of getRRITargets() method
    //     @param invokeParameters: this parameters depends on the document scope, for instance a report dependent
    //              Test Scenario parameters
    string invokeRRITarget(string sBWQueryID, string rriTargetID, List<IActionParameter> invokeParameters);

    //
    // Summary:
    //     This method is called to save view state
    //
    //     @Return View State Variablen
    object SaveViewState();

    //
    // Summary:
    //     This method is called to load view state
    //
    //     @param Load View State variables
    void LoadViewState(Hashtable viewState);
  }
}
