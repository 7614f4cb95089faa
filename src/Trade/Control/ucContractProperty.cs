/*
 * Picker for a contract, built on ucPickerBase. LoadRows supplies the choices, and SelectByID
 * loads the chosen contract. The MyContract setter shows the contract's code and title and raises
 * ContractChanged when the contract's ID changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.UserControls;
using Microsoft.EntityFrameworkCore;

namespace ALSARIA.Trade.Control
{
    /// <summary>انتخاب قرارداد به همراه اقلام و اضافات و کسورات آن</summary>
    public class ucContractProperty : ucPickerBase
    {
        public delegate void delContractChanged();
        public event delContractChanged ContractChanged;

        Contract _myContract;

        public bool ChangedContract { get; set; }
        public bool ShowDateTime { get; set; }
        /// <summary>
        /// Hides the inherited property with a plain stored value, so setting it does not change
        /// the control's border.
        /// </summary>
        public new BorderStyle BorderStyle { get; set; }

        public Contract MyContract
        {
            get => _myContract;
            set
            {
                // Compared by ID: reassigning the same contract, or null over null, refreshes the
                // display without raising the event.
                bool changed = _myContract?.ID != value?.ID;
                _myContract = value;
                ShowSelected(value?.Code.ToString(), value?.Title);
                if (changed)
                    ContractChanged?.Invoke();
            }
        }

        public void Init()
        {
            MyContract = null;
        }

        public void SetContract(int id) => SelectByID(id);

        protected override void SelectByID(int? id)
        {
            using (var db = Global.GetDB())
                MyContract = id.HasValue ? db.Contracts.Include(a => a.ContractItems).Include(a => a.ContractProperties).FirstOrDefault(a => a.ID == id.Value) : null;
        }

        protected override List<PickerRow> LoadRows(HesabdariDBDataContext db)
        {
            return db.Contracts.OrderBy(a => a.Code).Select(a => new PickerRow { ID = a.ID, Code = a.Code.ToString(), Title = a.Title }).ToList();
        }
    }
}
