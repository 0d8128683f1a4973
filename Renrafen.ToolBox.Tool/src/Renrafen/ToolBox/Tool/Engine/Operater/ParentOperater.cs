/*
 * Runs one scripted operation against the page held by base.WB, choosing the action from the
 * current operation's OperateType inside VtExcOperateFact, which catches any exception and returns
 * it instead of throwing. Gather paths read text or images through JOperate into OpeResult and,
 * when a content code is known, into the step's TmpData entity. Input paths take values from the
 * overridable GetUploadValue, format them and write them into the page. Judge, navigate,
 * page-transfer and save operations build on those results, while subclasses customise behaviour
 * through the virtual Vt* and *Custom hooks.
 */
using csExWB;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Renrafen.ToolBox.Tool.Engine.Operater
{
    /// <summary>
    /// VtExcOperateFact and SavaGatherData are sealed here, so subclasses change behaviour only
    /// through the virtual hooks further down.
    /// </summary>
    public class ParentOperater : BaseOperater
    {
        /// <summary>
        /// The constructor is protected, so only subclasses can create instances.
        /// </summary>
        protected ParentOperater(int sysId)
            : base(sysId)
        {
        }

        /// <summary>
        /// Returns null when the operation succeeds or is skipped, and returns the caught exception
        /// when it fails, so callers must check the result rather than rely on a throw.
        /// </summary>
        protected sealed override Exception VtExcOperateFact()
        {
            try
            {
                BaseOperate curOpe = this.CurOpe;
                OperateContent opeContent = curOpe.OperateContent;
                // These operations count as done without touching the page: a TotalCount of zero
                // or less, a raw type value of -1, Blank and Capcha types, and CustomGather while
                // IfExcuteGatherOpe is false.
                if (curOpe.TotalCount <= 0 || (int)curOpe.OperateType == -1
                    || curOpe.OperateType == OperateTypeEnum.Blank
                    || curOpe.OperateType == OperateTypeEnum.Capcha
                    || (curOpe.OperateType == OperateTypeEnum.CustomGather && !base.IfExcuteGatherOpe))
                {
                    return null;
                }
                // Branch order matters: the Sort and sell-type branches also test opeContent, so
                // they apply only when no earlier type branch matched. For example, an Input
                // operation whose content has IsPrdSort set still goes to DoInput.
                if (curOpe.OperateType == OperateTypeEnum.Click)
                {
                    JOperate.ClickHtmlElement(base.WB, curOpe.FrameUrl, curOpe.CssSelection, curOpe.OpeIndex
                        , curOpe.GetKeyInSelected(), curOpe.NeedReplacePro, curOpe.ReplaceProName
                        , curOpe.ReplaceProText, curOpe.NeedReplaceEvent, curOpe.ReplaceEventName
                        , curOpe.ReplaceEventMethod,curOpe.CssOfOpeWhereInOneTr,curOpe.KeyOfOpeWhereInOneTr,curOpe.IndexOfOpeWhereInOneTr);
                }
                else if (curOpe.OperateType == OperateTypeEnum.CustomGather)
                {
                    this.DoGather();
                }
                else if (curOpe.OperateType == OperateTypeEnum.Input)
                {
                    this.DoInput(curOpe);
                }
                else if (curOpe.OperateType == OperateTypeEnum.SaveGather)
                {
                    this.SavaGatherData(base.CurStep);
                }
                else if (curOpe.OperateType == OperateTypeEnum.Judge || curOpe.OperateType == OperateTypeEnum.CustomInput ||
                    curOpe.OperateType == OperateTypeEnum.Nvg)
                {
                    // The value is gathered first so that OpeResult holds the page value. In
                    // GatherData mode it is judged alone; otherwise it is compared with the value
                    // the subclass supplies for upload.
                    this.DoGather();
                    if (base.CurDataOpeType.OpeType == OpeTypeEnum.GatherData)
                    {
                        this.ExcJudge(curOpe.OpeResult, null);
                    }
                    else
                    {
                        this.ExcJudge(curOpe.OpeResult, this.GetUploadValue(curOpe, curOpe.OperateContent));
                    }
                }
                else if (curOpe.OperateType == OperateTypeEnum.Sort || (opeContent != null && opeContent.IsPrdSort))
                {
                    this.VtSelectSort();
                }
                else if (curOpe.OperateType == OperateTypeEnum.SellTypeInput
                    || (opeContent != null && opeContent.Code.ToLower() == OperateContent.INPUTSELLTYPE))
                {
                    this.VtSelectSellType(curOpe);
                }
                else if (curOpe.OperateType == OperateTypeEnum.CustomTransfer)
                {
                    this.TransferPage();
                }
                else if (curOpe.OperateType == OperateTypeEnum.Navigate)
                {
                    this.ExcNavigate();
                }
                else if (curOpe.OperateType == OperateTypeEnum.CondiationInput)
                {
                    this.DoConditionInput(curOpe as GatherOperate);
                }
                else if (curOpe.OperateType == OperateTypeEnum.SelectCapacityCountry)
                {
                    this.DoInputStoreSize(curOpe);
                }
                else if (curOpe.OperateType == OperateTypeEnum.FeatureInput)
                {
                    this.DoFeatureInput(curOpe);
                }
                else
                {
                    // Types not handled above go to VtOperateFact, and its return value becomes
                    // this method's result.
                    return this.VtOperateFact(curOpe);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// The default throws for an unhandled operation type; because it runs inside
        /// VtExcOperateFact's try, that exception becomes the returned result.
        /// </summary>
        protected virtual Exception VtOperateFact(BaseOperate ope)
        {
            throw new Exception("操作类型" + ope.OperateType.ToString() + "在应用程序中没有被使用");
        }

        /// <summary>
        /// Gathers an image for the current selector and group index, shows it in a modal
        /// InputVerifyForm, and stores the code the user types in OpeResult. ShowDialog blocks this
        /// thread until the form closes, and a null gather result throws before any form is shown.
        /// </summary>
        private void DoFeatureInput(BaseOperate curOpe)
        {
            string strGatherRs = JOperate.GatherImg(base.WB, curOpe.FrameUrl, curOpe.GatherWithRegular, curOpe.CssSelection, null, 0,false,0,null,null,0,false,null,null,null,base.CurOpe.GroupIndex,true);
            if (strGatherRs == null)
            {
                throw new SysEngineException(OpeTypeEnum.GatherData, "获取的验证码信息丢失");
            }
            InputVerifyForm frmGetCode = new InputVerifyForm(base.ShopId, strGatherRs);
            frmGetCode.ShowDialog();
            curOpe.OpeResult = frmGetCode.GetVerifyCode();
        }

        /// <summary>
        /// Looks for the first FeatureInput operation, first among the parent operation's children
        /// and then in the current step's list. It types that operation's OpeResult into this
        /// operation's selector, so the FeatureInput must already have run for a value to exist.
        /// </summary>
        private void DoInputStoreSize(BaseOperate curOpe)
        {
            BaseOperate dimensionInputOpe = null;
            IList<BaseOperate> tmpList = null;
            if (curOpe.ParentOpe != null)
            {
                tmpList = curOpe.ParentOpe.ChildOpeList;
                for (int i = 0; i < tmpList.Count; i++)
                {
                    if (tmpList[i].OperateType == OperateTypeEnum.FeatureInput)
                    {
                        dimensionInputOpe = tmpList[i];
                        break;
                    }
                }
            }
            if (dimensionInputOpe == null)
            {
                tmpList = curOpe.Step.ListOperate;
                for (int i = 0; i < tmpList.Count; i++)
                {
                    if (tmpList[i].OperateType == OperateTypeEnum.FeatureInput)
                    {
                        dimensionInputOpe = tmpList[i];
                        break;
                    }
                }
            }
            if (dimensionInputOpe == null)
            {
                throw new Exception("没有找到的操作类型为【特殊输入】的操作,子操作和当前操作所在步骤都没有找到");
            }
            JOperate.InputValue(base.WB, curOpe.FrameUrl, curOpe.CssSelection, dimensionInputOpe.OpeResult, true);
        }

        /// <summary>
        /// Always uses the content looked up by the INPUTSELLTYPE code, not the operation's own
        /// content, then writes the value through UploadData.
        /// </summary>
        protected virtual void VtSelectSellType(BaseOperate ope)
        {
            OperateContent opeContent = OperateContentGetter.GetContentByCode(OperateContent.INPUTSELLTYPE);

            this.UploadData(ope, opeContent);
        }

        /// <summary>
        /// Picks the content by the step's DataType, throws if none exists, and returns the trimmed
        /// stored value or null.
        /// </summary>
        internal string GetStateGatherValue(GatherStep step, out OperateContent opeContent)
        {
            opeContent = OperateContentGetter.GetContentOfState(step.DataType);
            if (opeContent == null)
            {
                throw new SysEngineException(OpeTypeEnum.GatherData, "获取操作标识内容类实例化失败");
            }
            return this.GetGatherValue(step, opeContent);
        }

        /// <summary>
        /// Same as GetStateGatherValue, except the content is found by an explicit code; an unknown
        /// code throws.
        /// </summary>
        internal string GetGatherValueByCode(GatherStep step, string code, out OperateContent opeContent)
        {
            opeContent = OperateContentGetter.GetContentByCode(code);
            if (opeContent == null)
            {
                throw new Exception("没有找到编码为【" + code + "】的操作标识内容类");
            }
            return this.GetGatherValue(step, opeContent);
        }

        /// <summary>
        /// Returns the value that identifies the gathered record. A null step yields null with
        /// keyContent null, which makes SavaGatherData skip saving.
        /// </summary>
        protected string GetGatherKey(BaseStep step, out OperateContent keyContent)
        {
            keyContent = null;
            if (step == null)
            {
                return null;
            }
            keyContent = OperateContentGetter.GetContentOfKey(step.DataType);
            if (keyContent == null)
            {
                throw new Exception("获取采集数据唯一性的内容类实例化失败，可能数据类型错误");
            }
            return this.GetGatherValue(step, keyContent);
        }

        /// <summary>
        /// Reads the step's TmpData entry named by the content code. Missing or whitespace-only
        /// values become null. For example, "  abc " returns "abc" and "   " returns null.
        /// </summary>
        protected string GetGatherValue(BaseStep step, OperateContent opeContent)
        {
            Renrafen.CommonUtil.EntityCustom gatherEntity = step.TmpData;
            if (gatherEntity[opeContent.Code] == null)
            {
                return null;
            }
            string gatherRs = gatherEntity.GetString(opeContent.Code).Trim();
            if (gatherRs.Length <= 0)
            {
                return null;
            }
            return gatherRs;
        }

        /// <summary>
        /// The subclass hook gets the first chance; only when it returns false does the generic
        /// UploadData path write the value.
        /// </summary>
        private void DoInput(BaseOperate curOpe)
        {
            OperateContent opeContent=curOpe.OperateContent;
            if (!this.UploadDataCustom(curOpe, opeContent))
            {
                this.UploadData(curOpe, opeContent);
            }
        }

        protected virtual bool UploadDataCustom(BaseOperate curOpe, OperateContent content)
        {
            return false;
        }

        /// <summary>
        /// Turns the subclass's upload value into a string before input. Decimal and double use
        /// "#0.0", so 12.34 gives "12.3" and 7 gives "7.0". DateTime uses "yyyy/MM/dd", and other
        /// values are trimmed ToString output. These formats follow the current culture's
        /// separators, and a null value becomes an empty string.
        /// </summary>
        private void UploadData(BaseOperate curOpe, OperateContent content)
        {
            string uploadRs = null;
            object input = this.GetUploadValue(curOpe, content);
            if (input != null && input is decimal)
            {
                uploadRs = ((decimal)input).ToString("#0.0");
            }
            else if (input != null && input is double)
            {
                uploadRs = ((double)input).ToString("#0.0");
            }
            else if (input != null)
            {
                if (input is DateTime)
                {
                    uploadRs =((DateTime)input).ToString("yyyy/MM/dd");
                }
                else
                {
                    uploadRs = input.ToString().Trim();
                }
            }
            if (uploadRs == null)
            {
                uploadRs = "";
            }
            // With NeedSplit, the string is split on '|' and empty pieces are dropped, so "a||b"
            // yields two inputs. DataType 0 types each piece as text; any other DataType treats
            // each piece as a file path.
            if (content.NeedSplit)
            {
                string[] inputs = uploadRs.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                int fileInputIndex = 0;
                for (int i = 0; i < inputs.Length; i++)
                {
                    if (curOpe.DataType == 0)
                    {
                        // When the operation has no selected key, the piece itself serves as the
                        // key for choosing the element.
                        string strKeyValueInSelected = curOpe.GetKeyInSelected();
                        if (strKeyValueInSelected == null)
                        {
                            strKeyValueInSelected = inputs[i];
                        }
                        this.DoNormalInput(curOpe, inputs[i], strKeyValueInSelected,true);
                    }
                    else
                    {
                        // File pieces are appended directly to CurrentDomainDirectory. Missing
                        // files are skipped without using up a file slot.
                        string strFilePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + inputs[i];
                        if (File.Exists(strFilePath))
                        {
                            // At most TotalCount files are input. For example, with TotalCount 2
                            // and three existing files, slots 0 and 1 are filled and the loop
                            // stops at the third.
                            if (fileInputIndex >curOpe.TotalCount-1)
                            {
                                break;
                            }
                            JOperate.InputFile(base.WB, curOpe.FrameUrl, curOpe.CssSelection, strFilePath, fileInputIndex);
                            fileInputIndex++;
                        }
                    }
                }
            }
            else
            {
                // Without splitting, the whole string is used once; non-text data goes to the
                // first file slot, index 0.
                if (curOpe.DataType == 0)
                {
                    this.DoNormalInput(curOpe, uploadRs, curOpe.GetKeyInSelected(),true);
                }
                else
                {
                    this.DoFileInput(curOpe, uploadRs, 0);
                }
            }
        }

        /// <summary>
        /// Prefixes the path with CurrentDomainDirectory and silently does nothing when the
        /// resulting file does not exist.
        /// </summary>
        private void DoFileInput(BaseOperate curOpe, string filePath, int index)
        {
            string strFilePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + filePath;
            if (!File.Exists(strFilePath))
            {
                return;
            }
            JOperate.InputFile(base.WB, curOpe.FrameUrl, curOpe.CssSelection, strFilePath,index);
        }

        /// <summary>
        /// Forwards the operation's replacement and same-row settings so JOperate.InputValue can
        /// locate and prepare the element before setting the value.
        /// </summary>
        private void DoNormalInput(BaseOperate curOpe, string uploadRs, string key,bool needSimulate)
        {
            JOperate.InputValue(base.WB, curOpe.FrameUrl, curOpe.CssSelection, uploadRs, needSimulate,key,curOpe.NeedReplacePro, curOpe.ReplaceProName, curOpe.ReplaceProText,
                curOpe.NeedReplaceEvent, curOpe.ReplaceEventName, curOpe.ReplaceEventMethod, curOpe.CssOfOpeWhereInOneTr, curOpe.KeyOfOpeWhereInOneTr, curOpe.IndexOfOpeWhereInOneTr);
        }

        /// <summary>
        /// By default there is no upload value, so inputs receive an empty string and judges
        /// compare against null until a subclass overrides this.
        /// </summary>
        protected virtual object GetUploadValue(BaseOperate curOpe, OperateContent content)
        {
            return null;
        }

        /// <summary>
        /// Takes the value from the gather condition named by ConditionCode. The method returns
        /// quietly when the dictionary is null, the code is empty, or the key is absent, and the
        /// subclass hook can take over entirely by returning true.
        /// </summary>
        private void DoConditionInput(GatherOperate curOpe)
        {
            if (base.GatherConditionDic == null || string.IsNullOrEmpty(curOpe.ConditionCode) || !base.GatherConditionDic.ContainsKey(curOpe.ConditionCode))
            {
                return;
            }
            GatherCondition condition = this.GatherConditionDic[curOpe.ConditionCode];
            if (this.VtInputConditionCustom(curOpe, condition))
            {
                return;
            }
            string inputValue = condition.ConditionValue;
            if (condition.CompareDataType != CompareDataTypeEnum.File)
            {
                JOperate.InputValue(base.WB, curOpe.FrameUrl, curOpe.CssSelection, inputValue,true,null,curOpe.NeedReplacePro,curOpe.ReplaceProName,
                    curOpe.ReplaceProText,curOpe.NeedReplaceEvent,curOpe.ReplaceEventName,curOpe.ReplaceEventMethod,curOpe.CssOfOpeWhereInOneTr,curOpe.KeyOfOpeWhereInOneTr,curOpe.IndexOfOpeWhereInOneTr);
            }
            else
            {
                // Unlike UploadData, condition file paths are used as given, without the
                // CurrentDomainDirectory prefix, and a missing file is skipped.
                if (System.IO.File.Exists(inputValue))
                {
                    JOperate.InputFile(base.WB, curOpe.FrameUrl, curOpe.CssSelection, inputValue);
                }
            }
        }

        /// <summary>
        /// Returning true tells DoConditionInput that the condition was already entered.
        /// </summary>
        protected virtual bool VtInputConditionCustom(GatherOperate ope, GatherCondition condition)
        {
            return false;
        }

        /// <summary>
        /// Finds the content by the current operation's content id. Without content, the value is
        /// gathered but not stored in TmpData. Content needing special gathering goes only to
        /// GatherDataCustom. Otherwise the default gather runs, and SetCompleteDataIf may then
        /// replace OpeResult with a transformed value.
        /// </summary>
        private void DoGather()
        {
            OperateContent content = OperateContentGetter.GetContentById(base.CurOpe.OpeContentId);
            if (content == null)
            {
                this.GatherDataDefault(base.CurOpe, null);
                return;
            }
            string contentCode = content.Code;
            if (content.NeedSpecialGather)
            {
                this.GatherDataCustom(content);
                return;
            }
            this.GatherDataDefault(base.CurOpe, contentCode);
            this.SetCompleteDataIf(base.CurOpe, content);
        }

        /// <summary>
        /// The default throws with the content's name and code, so any content flagged
        /// NeedSpecialGather needs a subclass override.
        /// </summary>
        protected virtual void GatherDataCustom(OperateContent content)
        {
            throw new Exception("操作中的标识内容【"+content.Name+"】需要自定义采集,编码为【"+content.Code+"】，但是有采集类中没有实现此功能");
        }

        /// <summary>
        /// Gathers one value with JOperate and always overwrites OpeResult, which may be null. It
        /// writes into the step's TmpData only when contentCode is non-blank.
        /// </summary>
        protected void GatherDataDefault(BaseOperate curOpe, string contentCode)
        {
            string strGatherRs = null;
            int nextIndex = curOpe.OpeIndex;
            // When the operation is tied to a row condition and targets the father element, the
            // element index is reset to 0 instead of using OpeIndex.
            if(curOpe.GetOpeWhereInOneTr() != null && curOpe.DesElementPos == DesElementPosEnum.Father)
            {
                nextIndex = 0;
            }
            // DataType 0 gathers text and 1 gathers images; any other DataType leaves the result
            // null, so only DefaultValue can fill it.
            if (curOpe.DataType == 0)
            {
                strGatherRs = JOperate.GatherText(base.WB, curOpe.FrameUrl, curOpe.GatherWithRegular, curOpe.CssSelection, curOpe.GetKeyInSelected()
                     , curOpe.DefaultValue, curOpe.Pos, curOpe.Property, curOpe.Prefix, curOpe.Suffix, nextIndex, curOpe.GatherFromParent
                     , curOpe.ParentLevels, curOpe.CssOfOpeWhereInOneTr, curOpe.KeyOfOpeWhereInOneTr, curOpe.IndexOfOpeWhereInOneTr, curOpe.GatherAccordingIndex,curOpe.GroupIndex);
            }
            else if (curOpe.DataType == 1)
            {
                strGatherRs = FormatImgRs(JOperate.GatherImg(base.WB, curOpe.FrameUrl, curOpe.GatherWithRegular, curOpe.CssSelection, curOpe.GetKeyInSelected(),
                    nextIndex, curOpe.GatherFromParent, curOpe.ParentLevels, curOpe.CssOfOpeWhereInOneTr, curOpe.KeyOfOpeWhereInOneTr,
                    curOpe.IndexOfOpeWhereInOneTr, curOpe.GatherAccordingIndex, curOpe.Property, curOpe.Prefix,curOpe.Suffix,curOpe.GroupIndex));
            }
            // An empty or null gathered result falls back to DefaultValue when one is set.
            if (string.IsNullOrEmpty(strGatherRs) && !string.IsNullOrEmpty(curOpe.DefaultValue))
            {
                strGatherRs = curOpe.DefaultValue;
            }
            if (contentCode != null && contentCode.Trim().Length > 0)
            {
                curOpe.Step.TmpData[contentCode] = strGatherRs;
            }
            curOpe.OpeResult = strGatherRs;
        }

        /// <summary>
        /// Passes each '|'-separated piece through GatherUtil.TransPic and rejoins the pieces with
        /// '|'. For example, "a|b" builds "|A|B" and then trims it to "A|B". If the leading
        /// transformed pieces are empty, their separators are trimmed as well.
        /// </summary>
        private string FormatImgRs(string strGatherRs)
        {
            if (strGatherRs == null)
            {
                return null;
            }
            string formatRs = "";
            string[] temp = strGatherRs.Split('|');
            for (int i = 0; i < temp.Length; i++)
            {
                formatRs += "|" + GatherUtil.TransPic(temp[i]);
            }
            return formatRs.TrimStart('|');
        }

        /// <summary>
        /// The default throws; subclasses that use Sort operations or sort content must override
        /// it.
        /// </summary>
        protected virtual void VtSelectSort()
        {
            throw new Exception("没有为按商品创建类型程序标识实现默认数据类型选择的程序");
        }

        /// <summary>
        /// Trims both values and passes them, with the current operation's judge condition and
        /// element-locating settings, to JOperate.Judge. The outcome is stored in OpeResult as
        /// "True" or "False", and null values are passed as null.
        /// </summary>
        protected void ExcJudge(object gatherValue, object uploadValue)
        {
            string gatherRs = null;
            string uploadRs = null;
            if (gatherValue != null)
            {
                gatherRs = gatherValue.ToString().Trim();
            }
            if (uploadValue != null)
            {
                uploadRs = uploadValue.ToString().Trim();
            }

            bool ifMatch=JOperate.Judge(base.WB,base.CurOpe.FrameUrl, base.CurOpe.JudgeCondition, gatherRs, uploadRs,
                        base.CurOpe.CssSelection,CurOpe.OpeIndex,CurOpe.GetKeyInSelected(),CurOpe.CssOfOpeWhereInOneTr,
                        CurOpe.KeyOfOpeWhereInOneTr,CurOpe.IndexOfOpeWhereInOneTr);
            base.CurOpe.OpeResult = ifMatch.ToString();
        }

        /// <summary>
        /// Tries three URL sources in order: the CssSelection text, then the gathered OpeResult,
        /// then, only in UploadData mode, the subclass upload value. The first valid URL gets
        /// AddParmToUrl applied and is navigated to. DoGather runs only when CssSelection is not a
        /// valid URL. When no source gives a valid URL, the method throws with the operation ID.
        /// </summary>
        protected void ExcNavigate()
        {
            string strNavUrl = null;
            if (!string.IsNullOrEmpty(base.CurOpe.CssSelection))
            {
                strNavUrl = base.CurOpe.CssSelection.Trim();
                if (Renrafen.CommonUtil.DataDetect.IsValidUrl(strNavUrl, false))
                {
                    strNavUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(strNavUrl);
                    WB.Navigate(strNavUrl);
                    return;
                }
            }
            DoGather();
            BaseOperate opeTemp = base.CurOpe;
            if (!string.IsNullOrEmpty(opeTemp.OpeResult))
            {
                strNavUrl = opeTemp.OpeResult.Trim();
                if (Renrafen.CommonUtil.DataDetect.IsValidUrl(strNavUrl, false))
                {
                    strNavUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(strNavUrl);
                    WB.Navigate(strNavUrl);
                    return;
                }
            }

            if (base.CurDataOpeType.OpeType == OpeTypeEnum.UploadData)
            {
                object input = GetUploadValue(opeTemp, opeTemp.OperateContent);
                if (input != null)
                {
                    strNavUrl = input.ToString().Trim();
                    if (Renrafen.CommonUtil.DataDetect.IsValidUrl(strNavUrl, false))
                    {
                        strNavUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(strNavUrl);
                        WB.Navigate(strNavUrl);
                        return;
                    }
                }
            }
            throw new SysEngineException(base.CurDataOpeType.OpeType, "未找到操作【" + opeTemp.ID + "】的导航URL");
        }

        /// <summary>
        /// Does nothing outside an active operation. The page number comes from the OpeIndex of the
        /// list operation found for the current operation, and a missing list operation or a page
        /// of 1 or less means no transfer. For example, OpeIndex 3 calls VtTransferPage(3); if that
        /// returns false, the CssSelection element is clicked when one is set.
        /// </summary>
        protected void TransferPage()
        {
            if (!InOperate)
            {
                return;
            }
            int curPageNum = 0;
            BaseOperate opeList = BaseOperate.GetOperateListOpe(CurOpe);
            if (opeList != null)
            {
                curPageNum = opeList.OpeIndex;
            }
            if (curPageNum <= 1)
            {
                return;
            }
            if (!this.VtTransferPage(curPageNum))
            {
                if (base.CurOpe.CssSelection != null && base.CurOpe.CssSelection.Trim().Length > 0)
                {
                    JOperate.ClickHtmlElement(base.WB, base.CurOpe.FrameUrl, base.CurOpe.CssSelection);
                }
            }
        }

        /// <summary>
        /// Returning true means the subclass already moved to the requested page, so the default
        /// click is skipped.
        /// </summary>
        protected virtual bool VtTransferPage(int pageNum)
        {
            return false;
        }

        /// <summary>
        /// Finds the first TmpData field whose name equals the content code exactly. It sets that
        /// field and OpeResult to the possibly transformed value, and also saves the value to a
        /// table field when both Tablename and Fieldname are set. If no field matches, the
        /// OpeResult from GatherDataDefault stays unchanged.
        /// </summary>
        private void SetCompleteDataIf(BaseOperate curOpe, OperateContent content)
        {
            if (content == null || content.NeedSpecialGather)
            {
                return;
            }
            string strEntityFidelName = "";
            Field itemField = null;
            object gatherRs = null;
            Renrafen.CommonUtil.EntityCustom gatherEntity = curOpe.Step.TmpData;
            IList<Field> lsFields = gatherEntity.Fields;
            for (int i = 0; i < lsFields.Count; i++)
            {
                itemField = lsFields[i];
                strEntityFidelName = itemField.FieldName;
                if (strEntityFidelName == content.Code)
                {
                    gatherRs = GetEntityGatherValue(gatherEntity, content);
                    if (content.Tablename != null && content.Fieldname != null)
                    {
                        this.SaveToTableField(content.Tablename, content.Fieldname, gatherRs);
                    }
                    itemField.FieldValue = gatherRs;
                    if (gatherRs == null)
                    {
                        curOpe.OpeResult = null;
                    }
                    else
                    {
                        curOpe.OpeResult = gatherRs.ToString();
                    }
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// Uses the subclass transformation when the hook returns true; otherwise it returns the
        /// raw entity value stored under the content code.
        /// </summary>
        private object GetEntityGatherValue(EntityCustom gatherEntity, OperateContent content)
        {
            if (content == null)
            {
                return null;
            }
            object aftTranRsValue = null;
            if (this.VtTransGatherValue(gatherEntity, content, out aftTranRsValue))
            {
                return aftTranRsValue;
            }
            return gatherEntity[content.Code];
        }

        /// <summary>
        /// The default reports no transformation and leaves the output null.
        /// </summary>
        protected virtual bool VtTransGatherValue(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            afterTranValue = null;
            return false;
        }

        /// <summary>
        /// Always writes into the current operation's step data, whatever operation the caller is
        /// handling.
        /// </summary>
        protected void SaveToTableField(string tableName,string fieldName,object gatherRs)
        {
            EntityCustom gatherData = base.CurOpe.Step.TmpData;
            BaseDataOperate.SaveToTableField(gatherData, tableName, fieldName, gatherRs);
        }
        /// <summary>
        /// Builds the key from the lower-cased, trimmed table and field names around TableFieldSep,
        /// so " Goods " and "Price" read "goods", then TableFieldSep, then "price". A null name
        /// throws.
        /// </summary>
        protected object GetFromTableField(string tableName, string fieldName)
        {
            if (tableName == null || fieldName == null)
            {
                throw new Exception("获取指定表字段的数据时没有正确指定表名或字段名");
            }
            EntityCustom gatherData = base.CurOpe.Step.TmpData;
            return gatherData[tableName.ToLower().Trim() + BaseDataOperate.TableFieldSep + fieldName.ToLower().Trim()];
        }

        /// <summary>
        /// Skips saving when no DataOperate is set or the step has no identifying value. Otherwise
        /// it hands the step's TmpData to DataOperate with the shop id, that value and the key
        /// content.
        /// </summary>
        public sealed override void SavaGatherData(BaseStep step)
        {
            if (base.DataOperate == null)
            {
                return;
            }
            OperateContent content;
            string strUniqueVal = this.GetGatherKey(step, out content);
            if (strUniqueVal == null)
            {
                return;
            }
            base.DataOperate.SaveGatherData(step.TmpData, base.ShopId, strUniqueVal,content);
        }

        /// <summary>
        /// No preparation is done before an operation at this level.
        /// </summary>
        protected override void VtBeforeExcOperate()
        {
        }

        /// <summary>
        /// No cleanup is done after an operation at this level.
        /// </summary>
        protected override void VtAfterExcOperate()
        {
        }

        /// <summary>
        /// Upload completion is not supported by this operator and always throws.
        /// </summary>
        public override void SetUploadEnd(BaseDataOperate dataOpe, UploadStep curStep)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This overload is unsupported as well and always throws.
        /// </summary>
        public override void SetUploadEnd(BaseDataOperate dataOpe, DataOpeType dataOpeType, string failRs, string key)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Upload initialisation is not supported here and always throws.
        /// </summary>
        public override void InitialUpload(Renrafen.CommonUtil.EntityCustom uploadEntity, string uploadDataKey, int optId)
        {
            throw new NotSupportedException();
        }
    }
}
