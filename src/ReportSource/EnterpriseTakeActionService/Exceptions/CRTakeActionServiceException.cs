/*
 * Exception hierarchy for the action service: one base type plus client and server subtypes, so
 * callers can catch every failure together or tell server-reported errors from connection
 * failures.
 */
using System;
namespace AlraLios.ReportSource.EnterpriseTakeActionService.Exceptions
{
  public class CRTakeActionServiceException: System.Exception {
    public CRTakeActionServiceException(string errorMsg) : base(errorMsg) {
    }
  }

  public class CRTakeActionServiceClientException: CRTakeActionServiceException {
    public CRTakeActionServiceClientException(string errorMsg) : base(errorMsg) {
    }
  }

  public class CRTakeActionServiceServerException: CRTakeActionServiceException {
    public CRTakeActionServiceServerException(string errorMsg) : base(errorMsg) {
    }
  }
}
