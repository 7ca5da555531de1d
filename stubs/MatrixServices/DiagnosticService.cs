/*
 * STAND-IN, not the company's diagnostic service: DiagnosticWS. The "database" is the store, so
 * the connectivity test says whether the data file loaded.
 */
namespace MatrixServices
{
    public class DiagnosticService
    {
        private readonly Store m_Store;

        public DiagnosticService(Store store)
        {
            m_Store = store;
        }

        public bool TestDatabaseConnectivity()
        {
            return m_Store.Loaded;
        }
    }
}
