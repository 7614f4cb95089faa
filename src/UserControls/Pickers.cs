/*
 * Three pickers on ucPickerBase, for detail accounts, goods and other properties. Each overrides
 * LoadRows to list its table as ID, code and title rows ordered by code. Each also overrides
 * SelectByID to load one record by key from a short-lived context into its My… property. Those
 * setters show the record's code and title through ShowSelected. The detail-account and
 * other-property setters also raise their change event when the ID differs, while MyKala has no
 * event.
 */
using System.Collections.Generic;
using System.Linq;
using ALSARIA.Entity;
using ALSARIA.Enums;

namespace ALSARIA.UserControls
{
    /// <summary>انتخاب حساب تفصیلی (طرف حساب، پرسنل، خدمات)</summary>
    public class ucTafsiliProperty : ucPickerBase
    {
        public delegate void delTafsiliChanged();
        public event delTafsiliChanged TafsiliChanged;

        HesabhayeTafsili _myTafsili;

        /// <summary>انواع حساب قابل انتخاب؛ خالی یا شامل All یعنی همه</summary>
        public List<NoeHesab> NoeHesabTafsiliList { get; set; }
        /// <summary>
        /// This value and the properties below it through MyService are only stored; nothing in
        /// this class reads them.
        /// </summary>
        public NoeHesab NoeHesabTafsili { get; set; }
        public NoeHesab NoeHesabPeriod { get; set; }
        public bool ChangedTafsili { get; set; }
        public int AI_ID_Moin { get; set; }
        public int Pro_ID_VahedMali { get; set; }
        public object MyBankAccount { get; set; }
        public object MyCompany { get; set; }
        public object MyCost { get; set; }
        public object MyPeople { get; set; }
        public object MySandoogh { get; set; }
        public object MyService { get; set; }

        public HesabhayeTafsili MyTafsili
        {
            get => _myTafsili;
            set
            {
                // A null-to-null or same-ID assignment refreshes the display but raises no event.
                bool changed = _myTafsili?.ID != value?.ID;
                _myTafsili = value;
                ShowSelected(value?.Code.ToString(), value?.Title);
                if (changed)
                    TafsiliChanged?.Invoke();
            }
        }

        public void SetTafsili(int? id) => SelectByID(id);

        protected override void SelectByID(int? id)
        {
            using (var db = Global.GetDB())
                MyTafsili = id.HasValue ? db.HesabhayeTafsilis.Find(id.Value) : null;
        }

        protected override List<PickerRow> LoadRows(HesabdariDBDataContext db)
        {
            // A null or empty list, or one containing All, shows every account. Example: a list of
            // All plus one other kind gives all = true. A list without All keeps only accounts
            // whose NoeHesab is among the listed kinds.
            var kinds = NoeHesabTafsiliList?.Where(a => a != NoeHesab.All).Select(a => (int)a).ToList();
            bool all = NoeHesabTafsiliList == null || NoeHesabTafsiliList.Count == 0 || NoeHesabTafsiliList.Contains(NoeHesab.All);
            return db.HesabhayeTafsilis.Where(a => all || kinds.Contains(a.NoeHesab)).OrderBy(a => a.Code)
                .Select(a => new PickerRow { ID = a.ID, Code = a.Code.ToString(), Title = a.Title }).ToList();
        }
    }

    /// <summary>انتخاب کالا</summary>
    public class ucKalaProperty : ucPickerBase
    {
        Kala _myKala;

        public bool ChangedKala { get; set; }
        public int Pro_ID_Anbar { get; set; }
        public int Pro_ID_Color { get; set; }
        public int Pro_ID_Size { get; set; }
        public int Restoration_ID { get; set; }

        public Kala MyKala
        {
            get => _myKala;
            set
            {
                _myKala = value;
                // No change check or event here: every assignment only refreshes the shown code
                // and name.
                ShowSelected(value?.Code, value?.Name);
            }
        }

        public void SetKala(int id) => SelectByID(id);

        protected override void SelectByID(int? id)
        {
            using (var db = Global.GetDB())
                MyKala = id.HasValue ? db.Kalas.Find(id.Value) : null;
        }

        protected override List<PickerRow> LoadRows(HesabdariDBDataContext db)
        {
            // Kala's Code is used as it is, and its Name fills the row title.
            return db.Kalas.OrderBy(a => a.Code).Select(a => new PickerRow { ID = a.ID, Code = a.Code, Title = a.Name }).ToList();
        }
    }

    /// <summary>انتخاب مشخصه دیگر (ضریب اضافه یا کسر)</summary>
    public class ucOtherProperty : ucPickerBase
    {
        public delegate void delOtherPropertyChanged();
        public event delOtherPropertyChanged OtherPropertyChanged;

        OtherProperty _myOtherProperties;

        public bool ChangedOtherProperties { get; set; }

        /// <summary>نوع مشخصه های قابل انتخاب</summary>
        public NoeRadifProperties Noe { get; set; } = NoeRadifProperties.All;

        public OtherProperty MyOtherProperties
        {
            get => _myOtherProperties;
            set
            {
                bool changed = _myOtherProperties?.ID != value?.ID;
                _myOtherProperties = value;
                ShowSelected(value?.Code.ToString(), value?.Title);
                if (changed)
                    OtherPropertyChanged?.Invoke();
            }
        }

        public void SetOtherProperties(int id) => SelectByID(id);

        protected override void SelectByID(int? id)
        {
            using (var db = Global.GetDB())
                MyOtherProperties = id.HasValue ? db.OtherProperties.Find(id.Value) : null;
        }

        protected override List<PickerRow> LoadRows(HesabdariDBDataContext db)
        {
            int noe = (int)Noe;
            // A property is listed when its Noe shares at least one bit with the filter. For
            // example, with filter 1, Noe 3 passes (3 & 1 = 1) and Noe 2 does not.
            return db.OtherProperties.Where(a => (a.Noe & noe) != 0).OrderBy(a => a.Code)
                .Select(a => new PickerRow { ID = a.ID, Code = a.Code.ToString(), Title = a.Title }).ToList();
        }
    }
}
