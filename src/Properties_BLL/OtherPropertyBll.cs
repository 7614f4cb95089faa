/*
 * Reads OtherProperty rows for one user and one NoeRadifProperties mask fixed at construction.
 */
using System.Linq;
using ALSARIA.Entity;
using ALSARIA.Enums;

namespace ALSARIA.Properties_BLL
{
    public class OtherPropertyBll
    {
        readonly Karbar _user;
        readonly NoeRadifProperties _noe;

        public OtherPropertyBll(Karbar user, NoeRadifProperties noe)
        {
            _user = user;
            _noe = noe;
        }

        public OtherProperty GetByID(int id, HesabdariDBDataContext db)
        {
            return db.OtherProperties.Find(id);
        }

        /// <summary>مشخصه ای از همین نوع که به حساب تفصیلی tafId بسته شده است</summary>
        public OtherProperty GetByTaf_ID(int tafId, HesabdariDBDataContext db)
        {
            // The Taf_ID filter runs in the database and the flag test in memory. The first row
            // sharing any bit with the mask wins; for example, Noe 7 matches mask 4, while Noe 4
            // does not match mask 1.
            return db.OtherProperties.Where(a => a.Taf_ID == tafId).AsEnumerable().FirstOrDefault(a => ((NoeRadifProperties)a.Noe & _noe) != 0);
        }
    }
}
