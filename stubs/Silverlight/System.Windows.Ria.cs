// Stands in for the RIA Services client (System.Windows.Ria): the application's context, current
// once the application has started it as one of its lifetime objects.
namespace System.Windows.Ria
{
    public class RiaContextBase : IApplicationService
    {
        private static RiaContextBase _current;

        public static RiaContextBase Current
        {
            get { return _current; }
        }

        public void StartService(ApplicationServiceContext context)
        {
            _current = this;
        }

        public void StopService()
        {
        }
    }
}
