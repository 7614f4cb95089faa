/*
 * Looks up a Kala's Code or Name by key through a context the caller supplies and still owns; each
 * returns null when no row has that ID. Each class keeps the Karbar it is built with.
 */
using ALSARIA.Entity;

namespace ALSARIA.Base.Goods_BLL
{
    public class KalaBll
    {
        readonly Karbar _user;

        public KalaBll(Karbar user)
        {
            _user = user;
        }

        public string GetCodeByID(int id, HesabdariDBDataContext db)
        {
            return db.Kalas.Find(id)?.Code;
        }

        public string GetNameByID(int id, HesabdariDBDataContext db)
        {
            return db.Kalas.Find(id)?.Name;
        }
    }

    public class VahedBll
    {
        readonly Karbar _user;

        public VahedBll(Karbar user)
        {
            _user = user;
        }
    }
}
