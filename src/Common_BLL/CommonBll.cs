/*
 * Read helpers over the Domains and HesabhayeTafsilis tables. Most take a HesabdariDBDataContext
 * from the caller and leave its lifetime to them. GetTitleByID instead runs a parameterised SQL
 * query on a caller's DbConnection, which must already be open for ExecuteScalar to run.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using ALSARIA.Entity;

namespace ALSARIA.Common_BLL
{
    public class DomainBll
    {
        readonly Karbar _user;

        public DomainBll(Karbar user)
        {
            _user = user;
        }

        /// <summary>زیر مجموعه های یک دامنه</summary>
        public List<Domain> GetByDom_ID(Enums.Enums parent, HesabdariDBDataContext db)
        {
            // Selects the rows whose Dom_ID equals the enum member's integer value, sorted by
            // ascending ID. It returns an empty list when none match.
            return db.Domains.Where(a => a.Dom_ID == (int)parent).OrderBy(a => a.ID).ToList();
        }

        public Domain GetByID(int id, HesabdariDBDataContext db)
        {
            return db.Domains.Find(id);
        }

        public string GetTitleByID(int id, DbConnection cnn)
        {
            using (var cmd = cnn.CreateCommand())
            {
                cmd.CommandText = "SELECT Title FROM Domains WHERE ID = @ID";
                var p = cmd.CreateParameter();
                p.ParameterName = "@ID";
                p.Value = id;
                cmd.Parameters.Add(p);
                // ExecuteScalar gives null when no row matches and DBNull when Title is null; the
                // as-cast turns both into the empty string, so callers never see null.
                return cmd.ExecuteScalar() as string ?? string.Empty;
            }
        }
    }

    public class HesabhayeTafsiliBll
    {
        readonly Karbar _user;

        public HesabhayeTafsiliBll(Karbar user)
        {
            _user = user;
        }

        public int? GetCodeByID(int id, HesabdariDBDataContext db)
        {
            return db.HesabhayeTafsilis.Find(id)?.Code;
        }

        public string GetNameByID(int id, HesabdariDBDataContext db)
        {
            return db.HesabhayeTafsilis.Find(id)?.Title;
        }
    }
}
