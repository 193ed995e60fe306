/*
 * Holds one system.multicall entry, with field names matching the members that call expects.
 */
namespace TracImport.TracEntities
{
    public struct MultiParamRPC
    {
        public string methodName;
        public string [] @params;

        public MultiParamRPC(string methodName, string[] @params)
        {
            this.methodName = methodName;
            this.@params = @params;
        }
    }
}
