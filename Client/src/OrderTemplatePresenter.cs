/*
 * Edits the drug order template for one half-year, year and budget. When the view is attached, a
 * background load finds that template or, if none exists, creates it and copies the Xml of the
 * previous half-year's template; it also fetches organizations, PharmacologicalGroup665 entries
 * and drug groups, which the completion handler binds by index. The view can then rebuild the
 * template's positions from an Excel sheet, matching each row to a drug group by word-wise name
 * comparison and to a pharmacological group by exact name. Saving takes the selected organizations
 * from the view and persists the template. _editableObject is null until the load succeeds, and
 * Excel import and saving both rely on it.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

namespace Client
{
    class OrderTemplatePresenter : Presenter<IOrderTemplateView>
    {
        /// <summary>
        /// Set once in the constructor; they pick the template that the load finds or creates and
        /// reach DoWork as an array read by index 0, 1, 2.
        /// </summary>
        private byte _halfYear;
        private short _year;
        private GALBERIX.DrugBenefit.Entities.Budget _budget;
        private EditableObject<OrderTemplate> _editableObject;

        public OrderTemplatePresenter(byte halfYear, short year, Budget budget)
        {
            _halfYear = halfYear;
            _year = year;
            _budget = budget;
        }

        /// <summary>
        /// Before the load finishes only the base caption is shown; afterwards the loaded
        /// template's half-year and year are appended.
        /// </summary>
        protected override string GetCaption()
        {
            string res = "Шаблон заявки на ЛС";
            if( (Entity != null) )
                res += " за " + _editableObject.Current.HalfYear.ToString() + " полугодие " + _editableObject.Current.Year.ToString() + " года";
            return res;
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Save += new EventHandler(TypedView_Save);
            TypedView.LoadFromExcel += new Action<object[]>(TypedView_LoadFromExcel);
            TypedView.ShowProgress = true;
            RunAsyncLoad( new object[]{ _halfYear, _year, _budget } );
        }

        /***************** Excel ***************/
        private void TypedView_LoadFromExcel(object[] options)
        {
            // options holds, in order: file path, sheet name, first table row, first name column,
            // row count and the PharmacologicalGroup665 column, row and column numbers counted
            // from 1; any exception is reported as a BusinessLogicException carrying the original
            // message.
            try
            {
                //Открываем соединение с файлом excel
                OleDbConnectionStringBuilder cnnBuilder = new OleDbConnectionStringBuilder();
                // The Jet OLE DB provider reads the workbook and by default treats the sheet's
                // first row as column headers, so sheet row n becomes DataTable row n - 2.
                cnnBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
                cnnBuilder.DataSource = options[0].ToString();
                cnnBuilder["Extended Properties"] = "Excel 8.0";
                using (OleDbConnection cnnxls = new OleDbConnection(cnnBuilder.ConnectionString))
                {
                    //Считывания данных в dataSet
                    OleDbDataAdapter MyCommand = new OleDbDataAdapter("select * from [" + options[1].ToString().Replace("]", "") + "$]", cnnxls);
                    // Any ']' is stripped from the sheet name so it cannot close the bracketed
                    // table name early; the whole sheet lands in ds.Tables[0].
                    DataSet ds = new DataSet();
                    MyCommand.Fill(ds);
                    cnnxls.Close();
                    //Наименование лекарственных средств
                    //номер строки с кот. начинается таблица
                    int firstRow = (int)options[2];
                    //Порядковый номер первого столбца таблицы c наименованиями потребителей. 1 - Первый; 2-Второй и т.д.
                    int firstColumn= (int)options[3];
                    //Количество строк в таблице
                    int rowCount = (int)options[4];
                    //Порядковый номер столбца таблицы c фарм. группами. 1 - Первый; 2-Второй и т.д.
                    int firstColumn655 = (int)options[5];
                    // Counts only rows whose drug group matched with an acceptable budget; it
                    // feeds the percentage in Info.
                    int matchCount = 0;
                    if (ds.Tables.Count > 0)
                    {
                        // Existing positions are dropped as soon as a sheet is read, even if the
                        // row and column checks below then skip the loop.
                        _editableObject.Current.DrugGrpupList.Clear();
                        List<DrugGroup> drugGroupList = Directory<DrugGroup>.Get(Proxy.Instance);
                        List<PharmacologicalGroup665> phGroupList = Directory<PharmacologicalGroup665>.Get(Proxy.Instance);
                        // The loop starts at i = firstRow - 2 because of the header row and stops
                        // after rowCount rows or at the end of the table; e.g. firstRow 5 and
                        // rowCount 10 read i = 3 to 12.
                        if (firstRow - 1 < ds.Tables[0].Rows.Count)
                            if (firstColumn - 1 < ds.Tables[0].Columns.Count)
                                for (int i = firstRow-2; i < rowCount + firstRow-2 && i < ds.Tables[0].Rows.Count; i++) //Та строка где начинается таблица      i = 0
                                {
                                    //создаем запись в шаблоне
                                    DrugGroupTemplate drugGroup = new DrugGroupTemplate();
                                    // RegNo numbers positions from 1: with firstRow 5, i = 3 gives
                                    // 3 - 5 + 3 = 1.
                                    drugGroup.RegNo = i - firstRow + 3;
                                    // Every row gets a position even if nothing matches; this
                                    // value is the starting state the group-matching step below
                                    // tests for.
                                    drugGroup.Comment = "автоматически не сопоставлен";
                                    //пытаемся автоматически сопоставить
                                    foreach (DrugGroup g in drugGroupList)
                                    {
                                        //по юр. имени
                                        if (CompareStrings(ds.Tables[0].Rows[i][firstColumn - 1].ToString(), g.Name))
                                        {
                                            // GroupId is taken on any name match, but the search
                                            // stops only on a group whose budget is the template's
                                            // or Budget.All; after a mismatch it keeps looking, so
                                            // a later name match overwrites GroupId.
                                            drugGroup.GroupId = g.Id;
                                            //проверяем не ошибка ли
                                            if ((int)g.Budget == _editableObject.Current.Budget || g.Budget == Budget.All) //не различаются
                                            {
                                                drugGroup.Comment = "автоматически сопоставлено МНН";
                                                matchCount++;
                                                break;
                                            }
                                            else //различаются
                                                drugGroup.Comment = "автоматически сопоставлено МНН (не совпадает бюджет)";
                                        }
                                    }
                                  
                                    // Matched by exact string equality, not CompareStrings. The
                                    // comment is always one of the three tested values, so the
                                    // loop stops at the first match and adds the group to whatever
                                    // drug-group result was reached.
                                    foreach (PharmacologicalGroup665 ph in phGroupList)
                                    {
                                        if (ds.Tables[0].Rows[i][firstColumn655 - 1].ToString() == ph.Name)
                                        {
                                            drugGroup.PhGroup665Id = ph.Id.Value;
                                            if (drugGroup.Comment == "автоматически не сопоставлен")
                                            {
                                                drugGroup.Comment = "автоматически сопоставлена группа";
                                                break;
                                            }
                                            else
                                            {
                                                if (drugGroup.Comment == "автоматически сопоставлено МНН")
                                                {
                                                    drugGroup.Comment = "автоматически сопоставлено МНН и группа";
                                                    break;
                                                }
                                                else
                                                    if (drugGroup.Comment == "автоматически сопоставлено МНН (не совпадает бюджет)")
                                                    {
                                                        drugGroup.Comment = "автоматически сопоставлено МНН (не совпадает бюджет) и группа";
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                    _editableObject.Current.DrugGrpupList.Add(drugGroup);
                                }
                        // The binding source is pointed at the rebuilt list and reset so the grid
                        // shows it; Saved = false marks the template as modified.
                        TypedView.TemplatePositionsBindingData.DataSource = _editableObject.Current.DrugGrpupList;
                        TypedView.TemplatePositionsBindingData.ResetBindings(false);
                        _editableObject.Current.Saved = false;
                        Caption = ""; //убрать жирный шрифт
                        // The percentage is truncated: 7 matches of rowCount 9 gives 77%.
                        TypedView.Info = "Сопоставлено при загрузке из файла " + matchCount + " записей из " + rowCount + " (" + (int)((double)matchCount / (double)rowCount * 100) + "%) ";
                    }
                }
            }
            catch (Exception ex)
            {
                OnException(new BusinessLogicException("Не удалось загрузить данные: " + ex.Message));
            }
        }
       
        /************ Методы сопоставления наименований фарм. групп ***********/
                               /**
               * Функция сравнивает 2 строки символов по словам, не учитывая повторяющиеся пробелы
               * @param str1 - первая строка
               * @param str2 - вторая строка
               *
               * @return boolean - true, если строки совпадают по словам, в противном случае - false
               */
        private bool CompareStrings(string str1, string str2)
        {
            // "№ " is collapsed in both strings first, so "№ 5" and "№5" compare equal; Replace
            // runs once, so "№" followed by two spaces still keeps one space and yields a separate
            // word.
            str1 = str1.Replace("№ ", "№"); // Исправление: 15.09
            str2 = str2.Replace("№ ", "№");
            string[] words1 = str1.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] words2 = str2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // слова в строках не равны по количеству
            if (words1.Length != words2.Length)
            {
                return false;
            }
            for (int i = 0;
                 i < words1.Length;
                 ++i)
            {
                // Ordinal, case-sensitive comparison, word by word in order.
                if (words1[i] != words2[i])
                {
                    return false;
                }
            }
            return true;
        }


        #region LoadEntityBck

     
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Result order is 0 organizations, 1 PharmacologicalGroup665 entries, 2 drug groups, 3
            // template; RunWorkerCompleted reads these indices.
            List<Object> result = new List<object>();

            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
            lo.Conditions.Add(new Condition("_halfYear", Comparison.Equal, ((object[])e.Argument)[0]));
            lo.Conditions.Add(new Condition("_year", Comparison.Equal, ((object[])e.Argument)[1]));
            lo.Conditions.Add(new Condition("_budget", Comparison.Equal, ((object[])e.Argument)[2]));

            List<OrderTemplate> orders_template = Directory<OrderTemplate>.Get(Proxy.Instance, lo);

            // More than one template for the same period and budget is an error; the exception
            // reaches RunWorkerCompleted as e.Error.
            if (orders_template.Count > 1)
            {
                throw new ProgramLogicException("Найдено более одного шаблона заявки за " + ((object[])e.Argument)[0].ToString()
                                + " полугодие " + ((object[])e.Argument)[1].ToString() + " года " + ((object[])e.Argument)[2].ToString());
            }

            if (orders_template.Count == 0)
            {                
                //если такого шаблона не было - создаем его.
                orders_template.Add(new OrderTemplate(Proxy.Instance));

                orders_template[0].Budget = (byte)((object[])e.Argument)[2];
                orders_template[0].Year = (short)((object[])e.Argument)[1];
                orders_template[0].HalfYear = (byte)((object[])e.Argument)[0];

                // Half-year 2 maps to half-year 1 of the same year, anything else to half-year 2
                // of the year before, e.g. half 1 of year 10 looks up half 2 of year 9.
                int prev_year = orders_template[0].HalfYear == 2 ? orders_template[0].Year : orders_template[0].Year - 1;
                byte prev_half_year = orders_template[0].HalfYear == 2 ? (byte)1 : (byte)2;
                //пробуем загрузить xml - структуру из предыдущего полугодия текущего шаблона
                lo.Conditions.Clear();
                lo.Conditions.Add(new Condition("_halfYear", Comparison.Equal, prev_half_year));
                lo.Conditions.Add(new Condition("_year", Comparison.Equal, prev_year));
                lo.Conditions.Add(new Condition("_budget", Comparison.Equal, ((object[])e.Argument)[2]));

                List<OrderTemplate> orders = Directory<OrderTemplate>.Get(Proxy.Instance, lo);
                if (orders.Count > 0)
                {
                    // Only the first previous template's Xml is copied; with none found, the new
                    // template's Xml stays as constructed.
                    orders_template[0].Xml = orders[0].Xml;
                }
            }

            // An Or operation with one condition selects organizations of type Lpu.
            LogicalOperation loOrg = new LogicalOperation(LogicalOperationType.Or);
            loOrg.Conditions.Add(new Condition("_organizationType", Comparison.Equal, OrganizationType.Lpu));
            List<Organization> org = Directory<Organization>.Get(Proxy.Instance, loOrg);

            List<PharmacologicalGroup665> phGroup665 = Directory<PharmacologicalGroup665>.Get(Proxy.Instance);

            LogicalOperation lo1 = new LogicalOperation(LogicalOperationType.Or);
            lo1.Conditions.Add(new Condition("_budget", Comparison.Equal, orders_template[0].Budget));
            // Drug groups of the template's own budget plus those of all budgets, the same pair the Excel
            // matching accepts as a budget match.
            lo1.Conditions.Add(new Condition("_budget", Comparison.Equal, GALBERIX.DrugBenefit.Entities.Budget.All));

            List<DrugGroup> drug_group = Directory<DrugGroup>.Get(Proxy.Instance, lo1);

            // FromXml runs for found and newly created templates alike, on the worker thread
            // before the result is returned.
            orders_template[0].FromXml();

            result.Add(org);
            result.Add(phGroup665);
            result.Add(drug_group);
            result.Add(orders_template[0]);

            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden before any check, so it goes away on every outcome.
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // A null result shows a warning and closes the presenter instead of binding.
            if (e.Result != null)
            {
                _editableObject = new EditableObject<OrderTemplate>((OrderTemplate)((List<object>)e.Result)[3]);
                Entity = _editableObject.Current;
                //заполняем список ЛПУ
                TypedView.LpuData.DataSource = ((List<object>)e.Result)[0];
                TypedView.PharmGroup655Data.DataSource = ((List<object>)e.Result)[1];
                TypedView.DrugGroupData.DataSource = ((List<object>)e.Result)[2];

                TypedView.BindingData.DataSource = Entity;
                TypedView.TemplatePositionsBindingData.DataSource = _editableObject.Current.DrugGrpupList;
                TypedView.UpdateLpuData(_editableObject.Current.OrgList);
                // Marked saved after binding so the freshly loaded template starts unmodified;
                // DataLoadEnd is set last, once every source is bound.
                Entity.Saved = true;
                Caption = ""; //убрать жирный шрифт
                TypedView.DataLoadEnd = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Невозможен просмотр/редактирование шаблона заявки за данный период и бюджет.",
                                    "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                Close();
            }
        }

        #endregion

        private void TypedView_Save(object sender, EventArgs e)
        {
            TryToSaveEntity();     
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                // Xml is set to null and OrgList is taken from the view's selected organizations
                // right before Save; a failure skips EndEdit and the success message and goes to
                // OnException.
                _editableObject.Current.Xml = null;
                _editableObject.Current.OrgList = TypedView.SelectedOrganizationsId();
                _editableObject.Current.Save();
                _editableObject.EndEdit();
                _editableObject.Current.Saved = true;
                System.Windows.Forms.MessageBox.Show("Шаблон заявки успешно сохранен", "Сохранение", System.Windows.Forms.MessageBoxButtons.OK,
                             System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        
    }
}
