// Stand-in for Hprose's HTTP client: UseService<T>() answers a proxy of the interface T that
// posts each call's arguments as JSON to url + method name and reads the answer back as JSON.
using System;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using Newtonsoft.Json;

namespace Hprose.Client
{
    public class HproseHttpClient
    {
        readonly string url;

        public HproseHttpClient(string url) { this.url = url; }

        public T UseService<T>() { return (T)new ServiceProxy(typeof(T), url).GetTransparentProxy(); }

        class ServiceProxy : RealProxy
        {
            readonly string url;

            public ServiceProxy(Type type, string url) : base(type) { this.url = url; }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
                {
                    string answer = web.UploadString(url + call.MethodName, JsonConvert.SerializeObject(call.Args));
                    object result = JsonConvert.DeserializeObject(answer, ((MethodInfo)call.MethodBase).ReturnType);
                    return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
                }
            }
        }
    }
}
