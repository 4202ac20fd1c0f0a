// Stand-in for the QuickBooks Desktop SDK's session manager (placeholder until written)
using System;
namespace Interop.QBFC14
{
    public class QBSessionManager
    {
        public void OpenConnection2(string appID, string appName, ENConnectionType connType) { throw new NotImplementedException(); }
        public void BeginSession(string qbFile, ENOpenMode openMode) { throw new NotImplementedException(); }
        public IMsgSetRequest CreateMsgSetRequest(string country, short majorVersion, short minorVersion) { throw new NotImplementedException(); }
        public IMsgSetResponse DoRequests(IMsgSetRequest request) { throw new NotImplementedException(); }
        public string GetCurrentCompanyFileName() { throw new NotImplementedException(); }
        public void EndSession() { throw new NotImplementedException(); }
        public void CloseConnection() { throw new NotImplementedException(); }
    }
}
