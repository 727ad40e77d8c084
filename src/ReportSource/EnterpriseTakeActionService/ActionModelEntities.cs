using System;

namespace AlraLios.ReportSource.EnterpriseTakeActionService
{
  /// <summary>
  /// Enumeration class that defines all possible filter operators that will be used in action parameters filters
  /// 
  /// </summary>
  public enum ActionParameterFilterOperator
  {
      /// <summary>
      /// Member names are serialized with ToString into the filter's operation element, so they are
      /// part of the request format.
      /// </summary>
      Between,
      Equals,
      GreaterOrEqualThan,
      GreaterThan,
      LessOrEqualThan,
      LessThan
  };

  /// <summary>
  /// IActionParameter encapsulates all the information related to input parameters that will be send to an Action
  /// These parameters are related to user filters in reports, RRI Targets may be generic or may be based on 
  /// Column data name ( specific hierarchies )
  /// 
  /// </summary>
  public interface IActionParameter
  {
    // Required Getters
    string getName();
    string getLowValue();
    string getHighValue();
    bool   isInclusive();
    ActionParameterFilterOperator getFilterOperator();

    // Optional getters
    string getHierarchicalName();

    // Required Setters ( Result of a prompt )
    void setName(string name);
    void setLowValue(string name);
    void setHighValue(string name);
    void setInclusive(bool isInclusive);
    void setFilterOperator(ActionParameterFilterOperator filterOperator);

    // Optional setters
    void setHierarchicalName(string hierarchicalName);
  }
}
