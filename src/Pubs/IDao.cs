/*
 * Declares one forwarding call: module, method, parameters and sign in, string out.
 */
namespace Pubs
{
    public interface IDao
    {
        //中间 转发方法
        string run(string module, string methodName, object[] parameters, string sign);
    }
}
