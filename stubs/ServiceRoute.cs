// Stand-in for ServiceRoute, which Mono's System.ServiceModel.Activation lacks: a route that hands
// the requests under its prefix to Mono's own WCF handler for ASP.NET, reached by reflection.
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Routing;

namespace System.ServiceModel.Activation
{
    public class ServiceRoute : Route, IRouteHandler
    {
        readonly ServiceHostFactoryBase factory;
        readonly Type serviceType;
        readonly IHttpHandler handler;

        public ServiceRoute(string routePrefix, ServiceHostFactoryBase serviceHostFactory, Type serviceType)
            : base(routePrefix + "/{*pathInfo}", null)
        {
            RouteHandler = this;
            factory = serviceHostFactory;
            this.serviceType = serviceType;
            // Constructing the factory tells Mono's WCF that it runs inside ASP.NET.
            Assembly wcf = typeof(ServiceHostBase).Assembly;
            Activator.CreateInstance(wcf.GetType("System.ServiceModel.Channels.SvcHttpHandlerFactory"), true);
            handler = (IHttpHandler)Activator.CreateInstance(wcf.GetType("System.ServiceModel.Channels.SvcHttpHandler"),
                serviceType, typeof(HostFactory), "/" + routePrefix);
        }

        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return handler;
        }

        // Mono's handler asks for the host by the service's type name; the route's own factory builds it.
        class HostFactory : ServiceHostFactory
        {
            public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
            {
                ServiceRoute route = RouteTable.Routes.OfType<ServiceRoute>().First(r => r.serviceType.ToString() == constructorString);
                MethodInfo create = route.factory.GetType().GetMethod("CreateServiceHost", BindingFlags.NonPublic | BindingFlags.Instance);
                return (ServiceHostBase)create.Invoke(route.factory, new object[] { route.serviceType, baseAddresses });
            }
        }
    }
}
