/*
 * Offers static Setup and LogException entry points; their bodies only test their arguments for
 * null and take no further action.
 */
using System;

using AlraLios.Shared;


namespace AlraLios.Web.Services
{
  class ServerTraceLog
  {
    protected static int sm_iNumErrors = -1;
    public static void Setup(string sPrefix)
    {
      if (sPrefix == null)
      {
      }
      return;
    }

    public static void LogException(string sPrefix, System.Exception e)
    {
      if (sPrefix == null)
      {
      }
      if (e == null)
      {
      }
    }
  }
}
