using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Rozhranie predpisuje implementáciu servisu pre prihlasovanie používateľov.
    /// </summary>
    public interface ILoginService : IService
    {
        /// <summary>
        /// Prihlási používateľa do systému.
        /// </summary>
        /// <param name="username">Používateľ.</param>
        /// <param name="password">Heslo používateľa.</param>
        /// <returns>True, ak sa používateľ prihlásil, inak false.</returns>
        bool Login(string username, string password);
    }
}
