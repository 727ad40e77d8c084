/*
 * Holds one print job's number, subreport flag and untyped lists of sections and subreports.
 */
using System.Collections;
using Microsoft.VisualC;

[MiscellaneousBits(1)]
public class SCRPrintJob
{
    public ArrayList sectionList;
    public ArrayList subreportList;
    public bool isSubreport;
    public short jobNumber;

    public SCRPrintJob()
    {
        this.jobNumber = 0;
        this.isSubreport = false;

        // Both lists start empty rather than null, so callers can add at once.
        this.sectionList = new ArrayList();
        this.subreportList = new ArrayList();
    }
}
