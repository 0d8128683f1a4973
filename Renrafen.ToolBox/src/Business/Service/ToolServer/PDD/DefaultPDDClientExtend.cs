/*
 * Extends the PDD SDK client with a retry count, defaulting it to 2 in both constructors, and
 * exposes a single-argument call that forwards each request to a two-argument retry overload with
 * 0 as its second argument.
 */
using PDDSDK;
using System.Web;
using PDDSDK.Util;


namespace Renrafen.ToolBox.Business.Service.ToolServer.PDD
{
    partial class DefaultPDDClientExtend : PDDClient
    {
 
    public int RetryNum
    {
        get;
        set;
    }

    public string defaultAuthcode
    {
        get;
        set;
    }

    internal DefaultPDDClientExtend(string serverUrl, string orgName, string userKey, string userEncryptKey)
      : base(serverUrl,orgName,userKey,userEncryptKey)
    {
 
        // RetryNum is an auto-property still holding 0 here, so this always sets it to 2.
        if (RetryNum <= 0)
        {  
            RetryNum = 2;
        } 
      
        
    }

    internal DefaultPDDClientExtend(string serverUrl, string orgName, string userKey, string userEncryptKey, string format)
     : base(serverUrl, orgName, userKey, userEncryptKey,format)
    {
         
        if (RetryNum <= 0)
        {
            
            RetryNum = 2;
        }
 
    }

    public T ExecuteWithRetryTime<T>(PDDSDK.Request.IPDDRequest<T> request) where T : PDDSDK.Response.PDDResponse
    {
        // Callers set RetryNum after construction to change the default.
        return this.ExecuteWithRetryTime(request,0);
    }




    }

}
