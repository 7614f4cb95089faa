/*
 * Drives a dialog that creates and edits a contract-based bill: header fields, a list of billing
 * items, and a list of percentage-based addition and deduction properties. Items live in
 * lstbillitem and properties in lstBillingProperty. Every change to either list goes through
 * RefreshDG, Recalculate and CalculateTotals, which rebuild the grids and the summary amounts from
 * those lists. Assigning MyObject loads a record into the controls, or clears them on null.
 * ForEdit switches between new and edit mode and toggles the confirm and reverse-finalize buttons.
 * Save, delete and reverse-finalize run BillingBll calls inside a database transaction that is
 * committed only when the call succeeds.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.Base.Goods_BLL;
using ALSARIA.Common_BLL;
using ALSARIA.Controls;
using ALSARIA.Controls.MessageForms;
using ALSARIA.EntityView;
using ALSARIA.Enums;
using ALSARIA.Resource;
using ALSARIA.Static;
using ALSARIA.Utility;
using ALSARIA.UserControls;
using ALSARIA.Properties_BLL;
using System.Drawing;
using Microsoft.EntityFrameworkCore.Storage;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;
using ALSARIA.Trade.Control;
using ALSARIA.ReportGenerator;
using ALSARIA.ReportGenerator_BLL.Models;




namespace ALSARIA.Trade.Billing.OperationFolder
{
    public partial class frmBillingAdd : frmBaseNew
    {
        /// <summary>
        /// Addition and deduction properties of the bill. Each one holds a percent in Quantity and
        /// an amount in Price, and its Dom_ID decides whether Price counts as an addition
        /// (Const_Jam) or a deduction (Const_MajmooeKosoratDak). Several methods create it on
        /// demand, so null is tolerated.
        /// </summary>
        List<BillingProperty> lstBillingProperty;
        /// <summary>
        /// View rows bound to gridItems, rebuilt from lstbillitem in the same order on every
        /// RefreshDG call.
        /// </summary>
        List<BillingItemView> lstviewbillitem;

        VahedBll vahedbll;
        /// <summary>
        /// Used by RefreshDG to look up the code and title of item-type rows.
        /// </summary>
        KalaBll kalabll;

        /// <summary>
        /// Backing field of ForEdit; FormClosing reads it directly.
        /// </summary>
        bool forEdit;

        #region constructor

        /// <summary>
        /// Loads an existing record. The chained constructor runs first, so the controls, toolbars
        /// and combo data sources exist before the MyObject setter pushes the record's values into
        /// them.
        /// </summary>
        public frmBillingAdd(bool forEdit, int id)
            : this(forEdit)
        {
            // The context only serves this lookup; the MyObject setter's RefreshDG and Recalculate
            // open their own contexts.
            using (HesabdariDBDataContext dbConfig = GetDb())
            {
                MyObject = new BillingBll(CurrentUser).GetByID(id, dbConfig);
            }
        }
        public frmBillingAdd(bool forEdit)
        {
            InitializeComponent();

            // The main toolbar must be built before ForEdit is assigned below, because the ForEdit
            // setter looks up its Confirm and Custom buttons.
            toolbarMain.Init(new List<ToolbarButton>
                    {
                        new ToolbarButton{Type=ButtonType.OkSave,Click=btnSave_Click,Shortcut="F3"},
                        new ToolbarButton{Type=ButtonType.Print,Click=btnPrint_Click,Shortcut="Ctrl+P"},
                        new ToolbarButton{Type=ButtonType.Confirm,Click=btnConfirm_Click},
                        new ToolbarButton{Type=ButtonType.Custom,Click=btnFinalizeBack_Click,TitleCustome="برگشت قطعی سند"},
                        new ToolbarButton{Type=ButtonType.Exit,Click=btnExit_Click,Shortcut="F12"},
                    }, false, "");

            // The item and coefficient toolbars show image-only buttons wired to the add, edit and
            // delete handlers of their own lists.
            toolbarItems.Init(new List<ToolbarButton>
                    {
                        new ToolbarButton{Type=ButtonType.New,Click=btnAddItem_Click,DisplayStyle=ButtonDisplayStyle.Image},
                        new ToolbarButton{Type=ButtonType.Edit,Click=btnEditItem_Click,DisplayStyle=ButtonDisplayStyle.Image},
                        new ToolbarButton{Type=ButtonType.Delete,Click=btnDeleteItem_Click,DisplayStyle=ButtonDisplayStyle.Image},
                    }, false, "");
            toolbarCoefficients.Init(new List<ToolbarButton>
                    {
                        new ToolbarButton{Type=ButtonType.New,Click=btnAddCoefficient_Click,DisplayStyle=ButtonDisplayStyle.Image},
                        new ToolbarButton{Type=ButtonType.Edit,Click=btnEditCoefficient_Click,DisplayStyle=ButtonDisplayStyle.Image},
                        new ToolbarButton{Type=ButtonType.Delete,Click=btnDeleteCoefficient_Click,DisplayStyle=ButtonDisplayStyle.Image},
                    }, false, "");

            // Created before ForEdit and any MyObject assignment, because CalculateTotals and
            // FormClosing read this list.
            lstbillitem = new List<BillingItem>();
            this.ForEdit = forEdit;
          
            this.vahedbll = new VahedBll(ALSARIA.Static.UserStatic.CurrentUser);
            this.kalabll = new KalaBll(ALSARIA.Static.UserStatic.CurrentUser);



            // A double-click adds or edits a row, and a key press keeps focus on the grid.
            this.gridItems.DG.KeyPress += gridItems_KeyPress;
            this.gridItems.DG.RowDoubleClick += gridItems_RowDoubleClick;
            this.gridItems.DG.SelectionChanged += gridItems_SelectionChanged;

            // Column names must match the BillingItemView properties that RefreshDG fills. SumCol
            // columns show totals in the grid's total row, and the price columns use the "n0"
            // format, which shows thousands separators and no decimals.
            var itemColumns = new List<IntializeGrid> {
                new IntializeGrid(){NameEnglishCol="Kal_Code", NameFarsiCol="کد" },
                new IntializeGrid(){NameEnglishCol="Kal_Title", NameFarsiCol="عنوان" },
                new IntializeGrid(){NameEnglishCol="Quantity", NameFarsiCol="تعداد", SumCol = true },
                new IntializeGrid(){NameEnglishCol="Price", NameFarsiCol="مبلغ قرارداد", ColumnFormat="n0" },
                new IntializeGrid(){NameEnglishCol="Sum", NameFarsiCol="جمع مبلغ قرارداد", SumCol = true },
                new IntializeGrid(){NameEnglishCol="QuantityConfirm", NameFarsiCol="تعداد تائید", SumCol = true },
                new IntializeGrid(){NameEnglishCol="PriceConfirm", NameFarsiCol="مبلغ تسویه", ColumnFormat="n0" },
                new IntializeGrid(){NameEnglishCol="SumConfirm", NameFarsiCol="جمع تسویه", SumCol = true },
                new IntializeGrid(){NameEnglishCol="Description", NameFarsiCol="شرح" },
            };
            foreach (IntializeGrid column in itemColumns)
            {
                column.Width = 100;
            }
            this.gridItems.Initialize(itemColumns);

            // Names match the BillingCoefficientView properties built by Recalculate. Only Price
            // is summed, and Recalculate overwrites that total cell with a signed net figure.
            var coefficientColumns = new List<IntializeGrid> {
                new IntializeGrid(){NameEnglishCol="Dom_Title", NameFarsiCol="نوع" },
                new IntializeGrid(){NameEnglishCol="Pro_Code", NameFarsiCol="کد" },
                new IntializeGrid(){NameEnglishCol="Pro_Title", NameFarsiCol="عنوان" },
                new IntializeGrid(){NameEnglishCol="Percent", NameFarsiCol="درصد" },
                new IntializeGrid(){NameEnglishCol="Price", NameFarsiCol="مبلغ", SumCol = true },
            };
            foreach (IntializeGrid column in coefficientColumns)
            {
                column.Width = 100;
            }
            this.gridCoefficients.Initialize(coefficientColumns);

            #region Tab 3 and 4
            // The contract control raises ContractChanged, which reloads the coefficient list from
            // the chosen contract's properties.
            ucFinanceCycle.Initialize();
            ucOrganization.Initialize();
            ucContract.Init();
            ucContract.ContractChanged += LoadContractProperties;
            using (HesabdariDBDataContext dbConfig = GetDb())
            {
                // Both combos use ID as the value and Title as the display text, so the form's
                // Enums values can be assigned directly to SelectedValue.
                cmbType.DataSource = new DomainBll(CurrentUser).GetByDom_ID(Enums.Enums.BillingType, dbConfig);
                cmbStatus.DataSource = new DomainBll(CurrentUser).GetByDom_ID(Enums.Enums.BillingStatus, dbConfig);
            }


            // The voucher buttons on the code control are added only when the billing system is
            // active. The second and third buttons both open the voucher viewer.
            if (IsActiveSystem(Enums.SystemsType.Billing))
            {
                ucAutoCode.Init(new List<ToolbarButton>
                {
                    new ToolbarButton{Image=Images.Png(ImageType.Veiw),Title="سند حسابداری",Click=btnIssueVoucher_Click},
                    new ToolbarButton{Image=Images.Png(ImageType.Printer),Title="چاپ سند حسابداری",Click=btnViewVoucher_Click},
                    new ToolbarButton{Image=Images.Png(ImageType.Report),Title="گزارشی", Click=btnViewVoucher_Click},
                });
            }
            #endregion
        }

       

        /// <summary>
        /// Replaces lstBillingProperty with one BillingProperty for each contract property whose
        /// Dom_ID is ContractNeshanExtraOrDiscounts. It returns without touching the list when
        /// there is no contract or no such property. The category Dom_ID comes from the property
        /// definition's Dom_ID_Detail, which later decides whether the entry counts as an addition
        /// or a deduction. Price is not set here.
        /// </summary>
        void LoadContractProperties()
        {
            if (ucContract.MyContract == null)
                return;

            if (ucContract.MyContract.ContractProperties == null || !ucContract.MyContract.ContractProperties.Any(a => a.Dom_ID == (int)Enums.Enums.ContractNeshanExtraOrDiscounts))
                return;

            var lstPropertyValue = ucContract.MyContract.ContractProperties.Where(a => a.Dom_ID == (int)Enums.Enums.ContractNeshanExtraOrDiscounts).ToList();

            lstBillingProperty = new List<BillingProperty>();

            OtherPropertyBll otherPropertybll = new OtherPropertyBll(CurrentUser, Enums.NoeRadifProperties.ContractPropotiesRadif);

            BillingProperty newitem = null;
            using (HesabdariDBDataContext dbConfig = base.GetDb())
            {
                foreach (ContractProperty item in lstPropertyValue)
                {
                    newitem = new BillingProperty();
                    newitem.Pro_ID = item.Pro_ID.GetValueOrDefault();

                    newitem.Dom_ID = otherPropertybll.GetByID(item.Pro_ID.GetValueOrDefault(), dbConfig).Dom_ID_Detail;
                    // The contract property's Value becomes the percent that CalculateTotals
                    // applies to the confirmed item total.
                    newitem.Quantity = item.Value.ToDouble();
                    lstBillingProperty.Add(newitem);
                }

            }

            // Redraws the coefficient grid from the new list.
            Recalculate();
        }

        #endregion

        /// <summary>
        /// Routes the double-click through the toolbar buttons so the same checks run: no current
        /// row means add, otherwise edit the current item.
        /// </summary>
        void gridItems_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            if (gridItems.CurrentRow() == null)
                toolbarItems.Button(ButtonType.New).PerformClick();
            else
                toolbarItems.Button(ButtonType.Edit).PerformClick();
        }

        void gridItems_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds gridCoefficients from lstBillingProperty, creating one view per property in
        /// list order; the coefficient edit and delete handlers rely on that order. Each view joins
        /// the property with its definition (code, title) and with the domain of the definition's
        /// Dom_ID_Detail (group title). Price is read as stored, so the amounts shown are current
        /// only after CalculateTotals has priced the list.
        /// </summary>
        void Recalculate()
        {
            if (lstBillingProperty == null)
            {
                lstBillingProperty = new List<BillingProperty>();
            }

            OtherPropertyBll otherbll = new OtherPropertyBll(CurrentUser, Enums.NoeRadifProperties.ContractPropotiesRadif);
            DomainBll dombll = new DomainBll(CurrentUser);

            List<BillingCoefficientView> lstFinal = new List<BillingCoefficientView>();


            using (HesabdariDBDataContext dbConfig = base.GetDb())
            {

                foreach (BillingProperty item in lstBillingProperty)
                {
                    var prop = otherbll.GetByID(item.Pro_ID.GetValueOrDefault(), dbConfig);
                    var dom = dombll.GetByID(prop.Dom_ID_Detail.GetValueOrDefault(), dbConfig);
                    lstFinal.Add(new BillingCoefficientView()
                    {
                        Pro_ID = item.Pro_ID.GetValueOrDefault(),
                        Pro_Code = prop.Code,
                        Pro_Title = prop.Title,
                        Dom_ID = dom.ID,
                        Dom_Title = dom.Title,
                        Percent = item.Quantity,
                        Price = item.Price
                    });
                }


            }


            gridCoefficients.DataSource = lstFinal;
            gridCoefficients.ClearGroup();
            gridCoefficients.AddGroup("Dom_Title");

            // The total row's Price cell would otherwise be a plain sum of all rows, but
            // deductions must be subtracted. Example: additions 350 and deductions 175 show 175 in
            // green; 100 and 300 show -200 in red; equal sums show 0 in black.
            var TotalRow = gridCoefficients.DG.GetTotalRow();

            var allJam = lstBillingProperty.Where(a => a.Dom_ID == (int)Enums.Enums.Const_Jam).Sum(e => e.Price);
            var allMajmooeKosorat = lstBillingProperty.Where(a => a.Dom_ID == (int)Enums.Enums.Const_MajmooeKosoratDak).Sum(e => e.Price);
            var sumPrice = allJam - allMajmooeKosorat;

            // A style is created only when the cell has none, so the color assignments below
            // always have a style to set.
            if (TotalRow.Cells["Price"].FormatStyle == null)
                TotalRow.Cells["Price"].FormatStyle = new GridEXFormatStyle();

            TotalRow.Cells["Price"].Text = sumPrice.ToString("N0");

            if (sumPrice > 0)
                TotalRow.Cells["Price"].FormatStyle.ForeColor = Color.Green;
            else if (sumPrice < 0)
                TotalRow.Cells["Price"].FormatStyle.ForeColor = Color.Red;
            else
                TotalRow.Cells["Price"].FormatStyle.ForeColor = Color.Black;
        }

        /// <summary>
        /// Any key typed in the grid returns focus to the grid control.
        /// </summary>
        void gridItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.gridItems.Focus();
        }

        public override void CheckMahdoodiat()
        {
           

        }

        /// <summary>
        /// Deletes the loaded bill after a Yes confirmation, inside a transaction committed only
        /// when BillingBll.Delete returns true. A false return or an exception rolls back, shows
        /// the error and leaves the form unchanged. On success the form goes back to new mode:
        /// assigning MyObject = null clears every field through its setter, and Changed tells the
        /// caller that data changed.
        /// </summary>
        void ucAutoCode_btnDeleteClicked(object sender, EventArgs e)
        {
            if (!ForEdit)
            {
                OkErrorMessage.ShowMessage("سند برای حذف جستجو نشده است");
                return;
            }

            if (YesNoMessage.ShowMessage("آیا سند انتخاب شده حذف گردد؟", "حذف") != DialogResult.Yes)
            {
                return;
            }

            using (HesabdariDBDataContext dbConfig = Global.GetDB())
            {
                BillingBll bll = new BillingBll(CurrentUser);
                IDbContextTransaction dbTransAction = dbConfig.Database.BeginTransaction();
                try
                {
                    if (bll.Delete(MyObject.ID, dbConfig))
                    {
                        dbTransAction.Commit();
                    }
                    else
                    {
                        dbTransAction.Rollback();
                        OkErrorMessage.ShowMessage(bll.LastOperationResult);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    dbTransAction.Rollback();
                    OkErrorMessage.ShowMessage(ex.Message);
                    return;
                }
            }

            Changed = true;

            MyObject = null;
            ForEdit = false;
            ucAutoCode.txtCode.Text = "";
            CheckMahdoodiat();
            ResetForm();

        }

        void ucAutoCode_btnEditClicked(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Working copy of the bill's items, one per grid row in the same order. Item edit and
        /// delete use the grid row index directly as an index into this list.
        /// </summary>
        List<BillingItem> lstbillitem;

        /// <summary>
        /// Derives every amount from the items and properties. The item total is the sum of
        /// QuantityConfirm × PriceConfirm. Each property with a positive percent gets Price = total
        /// × percent / 100; others keep their stored Price. Net = total + additions − deductions.
        /// Example: items 2×1000 and 3×500 total 3500; a 10% addition is 350 and a 5% deduction is
        /// 175, so net is 3675.
        /// </summary>
        void CalculateTotals()
        {
            if (lstbillitem == null)
                lstbillitem = new List<BillingItem>();

            // While the bill has items, the contract, type, finance cycle and organization are
            // locked so existing items can't be left under a different header. Removing the last
            // item unlocks them.
            if (lstbillitem.Count > 0)
            {
                ucContract.Enabled = cmbType.Enabled = ucFinanceCycle.Enabled = ucOrganization.Enabled = false;
            }
            else
            {
                ucContract.Enabled = cmbType.Enabled = ucFinanceCycle.Enabled = ucOrganization.Enabled = true;
            }

            // The cast keeps the multiplication in decimal, the same type as PriceConfirm.
            var totalMetej = lstbillitem.Sum(a => (decimal)a.QuantityConfirm * a.PriceConfirm);


            if (lstBillingProperty == null)
                lstBillingProperty = new List<BillingProperty>();

            foreach (var item in lstBillingProperty)
            {
                if (item.Quantity > 0)
                    item.Price = (totalMetej * (decimal)item.Quantity) / 100;
            }


            var allJam = lstBillingProperty.Where(a => a.Dom_ID == (int)Enums.Enums.Const_Jam).Sum(e => e.Price);
            var allMajmooeKosorat = lstBillingProperty.Where(a => a.Dom_ID == (int)Enums.Enums.Const_MajmooeKosoratDak).Sum(e => e.Price);


            txtAdditions.Text = allJam.ToString("N0");
            txtDeductions.Text = "منهای " + allMajmooeKosorat.ToString("N0") + "(مبالغ کسر درصدی)";

            txtTotalItems.Text = totalMetej.ToString("N0");
            // The header's final amount and the summary tab's net amount always show the same
            // figure.
            txtFinalAmount.Text =
            txtNetAmount.Text = (totalMetej + allJam - allMajmooeKosorat).ToString("N0");

            // Runs last so the coefficient grid shows the prices just computed.
            Recalculate();
        }

        /// <summary>
        /// Asks BillingBll for the voucher parameters of the saved bill and passes them to the base
        /// form's IssueVoucher. Errors from either step are shown instead of thrown. Does nothing
        /// outside edit mode or for a bill without a positive ID.
        /// </summary>
        void btnIssueVoucher_Click(object sender, EventArgs e)
        {
            if (this.ForEdit && this.MyObject != null && MyObject.ID > 0)
            {
                int ID = MyObject.ID;
                BillingBll billingbll = new BillingBll(CurrentUser);
                using (HesabdariDBDataContext dbConfig = GetDb())
                {
                    try
                    {
                        var voucherhanddlerParams = billingbll.VoucherIssue(ID, dbConfig);
                        base.IssueVoucher(voucherhanddlerParams.Marja, voucherhanddlerParams.PatternType, voucherhanddlerParams.NoeSanad, ID, voucherhanddlerParams.FcId, voucherhanddlerParams.OrgId, voucherhanddlerParams.VoucherDate, voucherhanddlerParams.VoucherTime);
                    }
                    catch (Exception exception)
                    {
                        OkErrorMessage.ShowMessage(exception);
                    }
                }
            }

        }

        /// <summary>
        /// Looks up the voucher linked to the bill and asks the base form to delete it, showing an
        /// error and stopping if none exists. The success message appears only when DeleteVoucher
        /// returns OK.
        /// </summary>
        void btnDeleteVoucher_Click(object sender, EventArgs e)
        {
            if (this.ForEdit && this.MyObject != null && MyObject.ID > 0)
            {
                int VoucherID = 0;
                using (HesabdariDBDataContext dbConfig = GetDb())
                {

                    var vocher = new BillingBll(CurrentUser).GetVoucher(MyObject.ID, dbConfig);
                    if (vocher == null)
                    {
                        OkErrorMessage.ShowMessage("سند حسابداری برای ابطال پیدا نشد");
                        return;
                    }
                    VoucherID = vocher.ID;
                }
                if (base.DeleteVoucher(VoucherID) == DialogResult.OK)
                {
                    OkInfoMessage.ShowMessage();
                }

            }
        }

        /// <summary>
        /// Uses the same voucher lookup as deletion, then opens the viewer by voucher ID after the
        /// context has been disposed.
        /// </summary>
        void btnViewVoucher_Click(object sender, EventArgs e)
        {

            if (this.ForEdit && this.MyObject != null && MyObject.ID > 0)
            {
                int VoucherID = 0;
                using (HesabdariDBDataContext dbConfig = GetDb())
                {

                    var vocher = new BillingBll(CurrentUser).GetVoucher(MyObject.ID, dbConfig);
                    if (vocher == null)
                    {
                        OkErrorMessage.ShowMessage("سند حسابداری برای نمایش پیدا نشد");
                        return;
                    }
                    VoucherID = vocher.ID;
                }

                base.ViewVoucher(VoucherID);

            }
        }

        /// <summary>
        /// Printing needs a saved bill. The bill ID is the only report parameter, named "ID". The
        /// user picks a Billing report layout, and the chosen layout opens in a preview; cancelling
        /// the picker prints nothing.
        /// </summary>
        void btnPrint_Click(object sender, EventArgs e)
        {
            if (MyObject == null || MyObject.ID <= 0)
            {
                OkErrorMessage.ShowMessage("صورتحساب برای چاپ انتخاب نشده است");
                return;
            }

            Dictionary<string, object> reportParams = new Dictionary<string, object>();
            reportParams.Add("ID", MyObject.ID);

            ReportSettingModelView reportSetting = new ReportSettingModelView()
            {
                LstParam = reportParams,
                ReportType = Enums.ReportType.Billing,
                Details = new List<ReportSettingDetailModelView>()
            };

            FrmSelectReport frmSelect = new FrmSelectReport(reportSetting.ReportType, reportSetting);
            if (frmSelect.ShowDialog() != DialogResult.OK)
                return;

            int reportId = frmSelect.SelectedId;
            FrmReportPreview frmPreview = new FrmReportPreview(reportId, reportSetting);
            frmPreview.ShowDialog();
        }

        /// <summary>
        /// Sets the window title for new or edit mode, and shows and enables the Confirm and
        /// reverse-finalize (Custom) buttons only in edit mode. It touches toolbarMain, so it can
        /// be set only after toolbarMain.Init has run.
        /// </summary>
        public override bool ForEdit
        {
            get
            {
                return forEdit;
            }
            set
            {
                forEdit = value;
                if (value == true)
                {
                    this.Text = "اصلاح صورتحساب";
                    toolbarMain.Button(ButtonType.Confirm).Enabled = toolbarMain.Button(ButtonType.Confirm).Visible = value;
                    toolbarMain.Button(ButtonType.Custom).Enabled = toolbarMain.Button(ButtonType.Custom).Visible = value;

                }
                else
                {
                    this.Text = "ثبت صورتحساب";

                    toolbarMain.Button(ButtonType.Confirm).Enabled = toolbarMain.Button(ButtonType.Confirm).Visible = value;
                    toolbarMain.Button(ButtonType.Custom).Enabled = toolbarMain.Button(ButtonType.Custom).Visible = value;


                }
            }
        }
        
        ALSARIA.Entity.Billing myObject;

        /// <summary>
        /// Setting a record fills every header control, adds a Clone of each item to lstbillitem,
        /// keeps only properties whose Dom_ID_RowType is BillingPropertyTypeProperty, and rebuilds
        /// the grids and totals. Setting null resets the form to a new bill dated today, with
        /// default type, preparation status and empty lists. SaveBilling writes the backing field
        /// directly, so saving doesn't reload the controls.
        /// </summary>
        public ALSARIA.Entity.Billing MyObject
        {
            get { return myObject; }
            set
            {
                myObject = value;
                if (value != null)
                {
                    ucTrackingCode.Mat_ID = value.Mat_ID;

                    ucAutoCode.txtCode.Text = value.Code.ToString();
                    dateBilling.SetIntegerDate(value.Tarikh);
                    dateConfirm.SetIntegerDate(value.TarikhConfirm);

                    cmbType.SelectedValue = value.Dom_ID_Type;
                    cmbStatus.SelectedValue = value.Dom_ID_Status;

                    txtDescription.Text = value.Description;

                    ucFinanceCycle.drp.SelectedValue = value.FC_ID;
                    ucOrganization.drp.SelectedValue = value.Pro_ID_VahedMali;


                    // The record's own properties are assigned after SetContract, so they are what
                    // remains even if a ContractChanged handler runs during this call.
                    ucContract.SetContract(value.Con_ID);
                    lstbillitem = new List<BillingItem>();

                    foreach (var item in value.BillingItems.ToList())
                    {
                        lstbillitem.Add(item.Clone());
                    }


                    this.lstBillingProperty = value.BillingProperties.Where(a => a.Dom_ID_RowType == (int)Enums.Enums.BillingPropertyTypeProperty)
                        .ToList();

                    // CalculateTotals prices the properties from the items and ends with its own
                    // Recalculate, so the coefficient grid finishes with the computed amounts.
                    RefreshDG();
                    Recalculate();
                    CalculateTotals();


                }
                else
                {
                    ucTrackingCode.Mat_ID = 0;

                    ucAutoCode.txtCode.Text = "";
                    dateBilling.SetIntegerDate(PersianNowDate.NowInt());
                    dateConfirm.SetIntegerDate(0);

                    cmbType.SelectedValue = (int)Enums.Enums.BillingMonthlyNeorder;
                    cmbStatus.SelectedValue = (int)Enums.Enums.BillingMonthlyStatePreperation;

                    ucContract.MyContract = null;


                    txtDescription.Text = string.Empty;

                    lstbillitem = new List<BillingItem>();
                    lstBillingProperty = new List<BillingProperty>();
                    RefreshDG();
                    Recalculate();
                    CalculateTotals();
                }
            }
        }

        #region properties

        /// <summary>
        /// Never returns null: it creates an empty list on first read. SaveBilling passes it to
        /// BillingBll.
        /// </summary>
        private List<BillingItem> lstbilling
        {
            get
            {
                if (lstbillitem == null) lstbillitem = new List<BillingItem>();
                return lstbillitem;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds lstviewbillitem from lstbillitem in order, numbering rows from 1 and computing
        /// Sum = Price × Quantity and SumConfirm = PriceConfirm × QuantityConfirm (3 × 500 gives
        /// 1500). Item rows take code and title from kalabll by Kal_ID, and personnel rows from
        /// HesabhayeTafsiliBll by Taf_ID. Any other row uses its own Title and an empty code. After
        /// binding, the last row becomes current so newly added items are selected.
        /// </summary>
        public void RefreshDG()
        {
            HesabhayeTafsiliBll tafbll = new HesabhayeTafsiliBll(CurrentUser);
            lstviewbillitem = new List<BillingItemView>();

            int rowindex = 1;

            using (HesabdariDBDataContext dbConfig = GetDb())
            {

            BillingItemView newitem = null;
            foreach (var item in lstbillitem)
            {
                newitem = new BillingItemView()
                {
                    RowNumber = rowindex++,
                    Kal_ID = item.Kal_ID.GetValueOrDefault(),
                    Quantity = item.Quantity,
                    QuantityConfirm = item.QuantityConfirm,
                    Price = item.Price,
                    PriceConfirm = item.PriceConfirm,
                    Sum = (item.Price * (decimal)item.Quantity),
                    SumConfirm = item.PriceConfirm * (decimal)item.QuantityConfirm,
                    Description = item.Description
                };

                if (item.Dom_ID_RowType == (int)Enums.Enums.BillingItemRowTypeItem)
                {
                    newitem.Kal_Code = kalabll.GetCodeByID(item.Kal_ID.GetValueOrDefault(), dbConfig);
                    newitem.Kal_Title = kalabll.GetNameByID(item.Kal_ID.GetValueOrDefault(), dbConfig);
                }
                else if (item.Dom_ID_RowType == (int)Enums.Enums.BillingItemRowTypePrsonnel)
                {
                    newitem.Kal_Code = tafbll.GetCodeByID(item.Taf_ID.GetValueOrDefault(), dbConfig).ToString();
                    newitem.Kal_Title = tafbll.GetNameByID(item.Taf_ID.GetValueOrDefault(), dbConfig);
                }
                else
                {
                    newitem.Kal_Code = "";
                    newitem.Kal_Title = item.Title ?? "";
                }
                lstviewbillitem.Add(newitem);

            }
            }

            gridItems.DataSource = lstviewbillitem;

            if (gridItems.DataSource != null && gridItems.DG.RowCount > 0)
                gridItems.DG.MoveToRowIndex(gridItems.DG.RowCount - 1);
        }

        /// <summary>
        /// Checks the form in a fixed order and stops at the first failure, showing a message and,
        /// for the two dropdowns, focusing them. The finance cycle and organization must be chosen
        /// and the billing date must be valid. The date's year must equal the selected cycle's
        /// Code, and at least one item must exist. The year check comes after the date check
        /// because it reads the year from dateBilling.
        /// </summary>
        public override bool CheckFormFields()
        {
            if (ucFinanceCycle.drp.SelectedValue == null)
            {
                OkErrorMessage.ShowMessage("دوره مالی تعیین نشده است");
                ucFinanceCycle.drp.Focus();
                return false;
            }

            if (ucOrganization.drp.SelectedValue == null)
            {
                OkErrorMessage.ShowMessage("واحد عملیاتی تعیین نشده است");
                ucOrganization.drp.Focus();
                return false;
            }

            if (!dateBilling.IsValidDate())
            {
                OkErrorMessage.ShowMessage("تاریخ تعیین شده معتبر نمی باشد");
                return false;
            }


            if (ucFinanceCycle.SelectedYear.Code != dateBilling.GetIntegerYear())
            {
                OkErrorMessage.ShowMessage("تاریخ قرارداد با دوره مالی عملیاتی مطابقت ندارد");
                return false;
            }

            if (!lstbillitem.Any())
            {
                OkErrorMessage.ShowMessage("آیتم های قرارداد مشخص نشده است");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates, then builds a fresh Billing entity. Only ID, Mat_ID and Guid carry over from
        /// the current one (0, 0 and an empty Guid for a new bill); the rest comes from the
        /// controls. New bills go to BillingBll.Add and existing ones to Update. On failure the BLL
        /// message is shown and false is returned so the caller rolls back. Success sets ForEdit,
        /// which also skips the unsaved-items prompt in FormClosing.
        /// </summary>
        bool SaveBilling(HesabdariDBDataContext dbConfig)
        {
            if (!CheckFormFields())
                return false;

            myObject = new ALSARIA.Entity.Billing()
            {
                ID = myObject != null ? myObject.ID : 0,
                Mat_ID = myObject != null ? myObject.Mat_ID : 0,
                Guid = myObject != null ? myObject.Guid : "",
            };

            myObject.FC_ID = ucFinanceCycle.drp.SelectedValue.ToString().ToInt();
            myObject.Pro_ID_VahedMali = ucOrganization.drp.SelectedValue.ToInt();
            // In edit mode the displayed code is kept. For a new bill, 0 is sent when auto code is
            // checked, otherwise the typed integer.
            myObject.Code = ForEdit ? ucAutoCode.txtCode.Text.Trim().ToInt() : (ucAutoCode.chkAutoCode.Checked ? 0 : ucAutoCode.txtCode.IntegerValue);
            myObject.Dom_ID_Type = cmbType.SelectedValue.ToInt();
            myObject.Con_ID = ucContract.MyContract.ID;
            myObject.Dom_ID_Status = cmbStatus.SelectedValue.ToInt();
            myObject.Tarikh = dateBilling.GetIntegerDate();
            myObject.TarikhConfirm = dateConfirm.GetIntegerDate();
            myObject.Description = txtDescription.Text.Trim();


            BillingBll bll = new BillingBll(CurrentUser);

            if (!ForEdit)
            {
                if (bll.Add(myObject, lstbilling, lstBillingProperty, dbConfig))
                {
                    Changed = true;
                    OkInfoMessage.ShowMessage();

                }
                else
                {
                    OkErrorMessage.ShowMessage(bll.LastOperationResult);
                    return false;
                }

            }
            else
            {
                if (bll.Update(MyObject.Clone(), lstbilling, lstBillingProperty, dbConfig))
                {
                    Changed = true;
                    OkInfoMessage.ShowMessage();

                }
                else
                {
                    OkErrorMessage.ShowMessage(bll.LastOperationResult);
                    return false;
                }
            }


            ForEdit = true;
            return true;
        }
        void ResetForm()
        {

        }



        /// <summary>
        /// Adds items from the chosen contract. A contract with no items gets one free-form item
        /// from frmBillingItemAdd. Otherwise each picked contract item becomes a BillingItem whose
        /// confirmed quantity and price start equal to the contract's. Material items become item
        /// rows (Kal_ID), post items personnel rows (Taf_ID), anything else a cost row. Material
        /// and post items already in the list with the same Reference_ID are skipped; cost rows are
        /// not checked for duplicates.
        /// </summary>
        void btnAddItem_Click(object sender, EventArgs e)
        {
            if (ucContract.MyContract == null)
            {
                OkErrorMessage.ShowMessage("ابتدا باید قرارداد انتخاب گردد.");
                return;
            }

            if (ucContract.MyContract.ContractItems == null || ucContract.MyContract.ContractItems.Count == 0)
            {
                var frmItemAdd=new frmBillingItemAdd(false);

                if (frmItemAdd.ShowDialog() == DialogResult.OK)
                {
                    lstbillitem.Add(frmItemAdd.MyObject);
                    RefreshDG();
                    this.CalculateTotals();
                    this.gridItems.Focus();
                }
            
            
            return;}
            
            var frmItemSelect = new frmContractItemSelect(ucContract.MyContract.ID);
            if (frmItemSelect.ShowDialog() != DialogResult.OK)
                return;


            BillingItem newitem=null;
            foreach (var item in frmItemSelect.lstSelectedItems)
            {
                //برای جلوگیری از درج مجدد کالاهایی که از قبل در قرارداد وجود دارند کنترل شده است
                if (item.Dom_ID_Service == (int)Enums.Enums.ContractItemTypeMaterial)
                {
                    var itemMaterial = lstbillitem.FirstOrDefault(x => x.Dom_ID_RowType == (int)Enums.Enums.BillingItemRowTypeItem && x.Kal_ID == item.Reference_ID);
                    if (itemMaterial != null)
                        continue;
                }
                else if (item.Dom_ID_Service == (int)Enums.Enums.ContractItemeTypePostItem)
                {
                    var itempostitem = lstbillitem.FirstOrDefault(x => x.Dom_ID_RowType == (int)Enums.Enums.BillingItemRowTypePrsonnel && x.Taf_ID == item.Reference_ID);
                    if (itempostitem != null)
                        continue;
                }

                newitem = new BillingItem()
                {
                    CI_ID=item.CI_ID,
                    Quantity = item.Quantity,
                    QuantityConfirm = item.Quantity,
                    Price = item.Price,
                    PriceConfirm = item.Price
                };

                if (item.Dom_ID_Service == (int)Enums.Enums.ContractItemeTypePostItem)
                {
                    newitem.Dom_ID_RowType = (int)Enums.Enums.BillingItemRowTypePrsonnel;
                    newitem.Taf_ID = item.Reference_ID;
                }
                else if (item.Dom_ID_Service == (int)Enums.Enums.ContractItemTypeMaterial)
                {
                    newitem.Dom_ID_RowType = (int)Enums.Enums.BillingItemRowTypeItem;
                    newitem.Kal_ID = item.Reference_ID;
                }
                else
                {
                    newitem.Dom_ID_RowType=(int)Enums.Enums.BillingItemRowTypeCost;
                }

                newitem.Title = item.Title;
      
                lstbillitem.Add(newitem);
            }

            // Rebuilds the item grid, then reprices the properties and locks the header controls
            // now that items exist.
            RefreshDG();
           
            this.CalculateTotals();
            this.gridItems.Focus();

        }

        /// <summary>
        /// Adds one property from frmBillingCoefficientAdd. It needs a contract and at least one
        /// item, and switches to the items tab when there are none. CalculateTotals after
        /// Recalculate gives the new property its price from the item total.
        /// </summary>
        void btnAddCoefficient_Click(object sender, EventArgs e)
        {
            if (ucContract.MyContract == null)
            {
                OkErrorMessage.ShowMessage("ابتدا باید قرارداد انتخاب گردد.");
                return;
            }

            if (lstbillitem == null || !lstbillitem.Any())
            {
                OkErrorMessage.ShowMessage("ابتدا حداقل یک گزینه در بخش موضوعات  صورتحساب ثبت گردد");
                tabMain.SelectedTab = tabItems;
                return;
            }

            

            if (lstBillingProperty == null)
                lstBillingProperty = new List<BillingProperty>();

            frmBillingCoefficientAdd frmcoefficient = new frmBillingCoefficientAdd(false);

            if (frmcoefficient.ShowDialog() == DialogResult.OK)
            {
                lstBillingProperty.Add(frmcoefficient.MyObject);
                Recalculate();
                this.CalculateTotals(); 
            }
        }

        /// <summary>
        /// Opens the selected property in edit mode and, on OK, replaces it at the same index so
        /// list order, and with it the grid-to-list mapping, stays intact.
        /// </summary>
        void btnEditCoefficient_Click(object sender, EventArgs e)
        {
            if (lstBillingProperty == null || !lstBillingProperty.Any() || gridCoefficients.CurrentRow() == null)
                return;

            // The grid is grouped, so its row index counts group rows; the position of the current
            // row's object in the bound list is the list index, since Recalculate builds one view
            // per property in lstBillingProperty order.
            int index = gridCoefficients.GetDataRows<BillingCoefficientView>().IndexOf((BillingCoefficientView)gridCoefficients.DG.CurrentRow.DataRow);
            BillingProperty item = lstBillingProperty[index];

            if (item == null)
                return;

            frmBillingCoefficientAdd frmcoefficient = new frmBillingCoefficientAdd(true);
            frmcoefficient.MyObject = item;
            if (frmcoefficient.ShowDialog() == DialogResult.OK)
            {
                lstBillingProperty[index] = frmcoefficient.MyObject;
                Recalculate();
                this.CalculateTotals();
            }
        }

        /// <summary>
        /// Removes the selected property after a Yes confirmation, then redraws the coefficient
        /// grid and the totals.
        /// </summary>
        void btnDeleteCoefficient_Click(object sender, EventArgs e)
        {
            if (lstBillingProperty == null || !lstBillingProperty.Any() || gridCoefficients.CurrentRow() == null)
                return;

            if (YesNoMessage.ShowMessage("سطر انتخاب شده نیز با حذف خواهد شد"+Environment.NewLine+ "آیا عملیات حذف موافقید؟", "حذف") == DialogResult.Yes)
            {
                // This uses the same bound-object-to-list position mapping as editing.
                var item = lstBillingProperty[gridCoefficients.GetDataRows<BillingCoefficientView>().IndexOf((BillingCoefficientView)gridCoefficients.DG.CurrentRow.DataRow)];
                lstBillingProperty.Remove(item);
                Recalculate();
                this.CalculateTotals();
            }
        }


        /// <summary>
        /// Sets the confirm date and Approved status on the form only, and only in edit mode, where
        /// MyObject has an ID. They reach the database on the next save, because SaveBilling reads
        /// dateConfirm and cmbStatus.
        /// </summary>
        void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!ForEdit)
                return;

            frmStampTarikh frmStamp = new frmStampTarikh(MyObject.ID);
            if (frmStamp.ShowDialog() == DialogResult.OK)
            {
                dateConfirm.SetIntegerDate(frmStamp.SelectedDate);
                cmbStatus.SelectedValue = (int)Enums.Enums.BillingMonthlyStateApproved;
                Changed = true;
            }
        }

        /// <summary>
        /// Reverses the bill's finalization in the database inside a transaction. The form then
        /// mirrors it by clearing the confirm date and setting the status back to preparation. An
        /// exception rolls back, shows the error and leaves the form unchanged.
        /// </summary>
        void btnFinalizeBack_Click(object sender, EventArgs e)
        {
            if (!ForEdit)
                return;

            if (YesNoMessage.ShowMessage() != DialogResult.Yes)
                return;

            BillingBll bll = new BillingBll(CurrentUser);
            using (HesabdariDBDataContext dbConfig = GetDb())
            {
                IDbContextTransaction dbTransAction = dbConfig.Database.BeginTransaction();
                try
                {
                    bll.FinalizeBackBilling(MyObject.ID, dbConfig);
                    dbTransAction.Commit();
                }
                catch (Exception ex)
                {
                    dbTransAction.Rollback();
                    OkErrorMessage.ShowMessage(ex);
                    return;
                }
            }


            dateConfirm.SetIntegerDate(0);
            cmbStatus.SelectedValue = (int)Enums.Enums.BillingMonthlyStatePreperation;
            Changed = true;
        }

        /// <summary>
        /// Runs SaveBilling inside one transaction. A true result commits and closes the dialog
        /// with OK. A false result or an exception rolls back and keeps the form open; the failure
        /// messages come from SaveBilling or from the catch here.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            using (HesabdariDBDataContext dbConfig = GetDb())
            {
                IDbContextTransaction dbTransAction = dbConfig.Database.BeginTransaction();
                try
                {
                    if (SaveBilling(dbConfig))
                    {
                        dbTransAction.Commit();
                        Changed = true;
                    }
                    else
                    {
                        dbTransAction.Rollback();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    dbTransAction.Rollback();
                    OkErrorMessage.ShowMessage(ex);
                    return;
                }
            }

            DialogResult = DialogResult.OK;

            this.Close();


        }

        /// <summary>
        /// A form built without an ID never assigns MyObject, so the new-bill defaults of today's
        /// date and preparation status are set here.
        /// </summary>
        void frmBillingAdd_Load(object sender, EventArgs e)
        {
            CheckMahdoodiat();

            if (!ForEdit)
            {
                dateBilling.SetIntegerDate(PersianNowDate.NowInt());
                cmbStatus.SelectedValue = (int)Enums.Enums.BillingMonthlyStatePreperation;
            }
            ResetForm();


        }

        /// <summary>
        /// When closing a new bill that has items, the user confirms the exit: Yes closes and
        /// discards the items, any other answer keeps the form open.
        /// </summary>
        void frmBillingAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (lstbillitem != null && lstbillitem.Any() && !forEdit)
                if (YesNoMessage.ShowMessage("محتویات صورتحساب با پاک خواهد شد" + Environment.NewLine + "آیا عملیات خروج را تائید می کنید؟", "صدور صورتحساب") != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
        }

        /// <summary>
        /// Edits the selected item in a modal dialog. The grid's current row index is used as the
        /// lstbillitem index, which holds because RefreshDG builds one view per item in list order.
        /// On OK the result replaces the item at that position.
        /// </summary>
        void btnEditItem_Click(object sender, EventArgs e)
        {
            if (!(lstbillitem != null && lstbillitem.Any() && this.gridItems.CurrentRow() != null))
                return;

            BillingItem item = lstbillitem[gridItems.DG.CurrentRow.RowIndex];

            if (item != null)
            {
                frmBillingItemAdd frmitem = new frmBillingItemAdd(true);
                frmitem.MyObject = item;
                if (frmitem.ShowDialog() == DialogResult.OK)
                {
                    lstbillitem[gridItems.DG.CurrentRow.RowIndex] = frmitem.MyObject;
                    RefreshDG();
                    this.CalculateTotals();
                }
            }

            gridItems.Focus();

        }

        /// <summary>
        /// Deletes the selected item after a Yes confirmation, using the same row-index mapping as
        /// editing. Removing the last item lets CalculateTotals unlock the header controls.
        /// </summary>
        void btnDeleteItem_Click(object sender, EventArgs e)
        {
            if (!(lstbillitem != null && lstbillitem.Any() && this.gridItems.CurrentRow() != null) || gridItems.DataSource == null)
                return;

            if (YesNoMessage.ShowMessage("سطر انتخاب شده نیز با حذف خواهد شد" + Environment.NewLine + "آیا عملیات حذف موافقید؟", "حذف") == DialogResult.Yes)
            {
                BillingItem item = lstbillitem[gridItems.DG.CurrentRow.RowIndex];
                lstbillitem.Remove(item);
                RefreshDG();
                this.CalculateTotals();
            }
            gridItems.Focus();

        }

        void gridItems_AddGroup(object sender, EventArgs e)
        {
            if (this.gridItems.CurrentRow() == null)
                return;
        }


        /// <summary>
        /// Returns Cancel. FormClosing can still keep the form open for a new bill that has items.
        /// </summary>
        void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// F2 saves, Escape exits and Ctrl+P prints, each by clicking the matching toolbar button
        /// so the same handlers and checks run.
        /// </summary>
        void frmBillingAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                toolbarMain.Button(ButtonType.OkSave).PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                toolbarMain.Button(ButtonType.Exit).PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                toolbarMain.Button(ButtonType.Print).PerformClick();
            }

        }
    }
}
