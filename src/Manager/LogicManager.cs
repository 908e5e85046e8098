/*
 * Executes a flow of user-written control functions as compiled C# scripts. RunFlow resets the
 * per-pass flags and calls RunFunction for each function, which first runs the functions upstream
 * of it and waits for their inputs. It then builds a script with CreateScript, compiles it once
 * into the function's cached CScript, runs it with a ScriptObject as globals, and pushes the
 * outputs onto links and devices, sending a CCM for each written output device outside test runs.
 * InitFlow drops the cached scripts and link values, so the next run recompiles. CheckScript,
 * CheckNGWord and ConvertErrorMessage validate schedules and turn compiler diagnostics into
 * messages relative to each schedule.
 */
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using UECSLogicEditor.Model;
using System.Threading.Tasks;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Manager
{
    internal class LogicManager
    {
        /// <summary>
        /// In a live run, also clears device values and function timing and counters. In both
        /// modes, clears compiled scripts and link values so stale code and outputs are not reused.
        /// </summary>
        public static void InitFlow(Field field, bool isTestRun)
        {
            if (!isTestRun)
            {
                foreach (var device in field.DeviceList)
                {
                    device.UpdateTime = null;
                    device.Value = null;
                }
                foreach (var func in field.FunctionList)
                {
                    func.IsChecked = false;
                    func.IsProcessed = false;
                    func.ProcessingTime = null;
                    func.Count = 0;
                }
            }
            foreach (var func in field.FunctionList)
            {
                func.CScript = null;
            }
            foreach (var link in field.LinkList)
            {
                link.ProcessedValue = null;
            }
            GC.Collect();
        }

        /// <summary>
        /// Throws when the field has no functions.
        /// </summary>
        public static void RunFlow(Field field, bool isTestRun)
        {
            if (field.FunctionList.Count == 0)
            {
                throw new System.Exception("実行可能な制御定義がありません。");
            }

            // Clearing IsProcessed lets every function run once in this pass. In a test run,
            // clearing ProcessingTime stops the interval check in RunFunction from skipping
            // anything.
            foreach (var func in field.FunctionList)
            {
                func.IsChecked = false;
                func.IsProcessed = false;
                if (isTestRun)
                {
                    func.ProcessingTime = null;
                }
            }

            if (isTestRun)
            {
                foreach (var device in field.DeviceList)
                {
                    device.UpdateTime = DateTime.Now;
                }
            }

            foreach (var func in field.FunctionList)
            {
                RunFunction(field, func, isTestRun);
            }
        }

        /// <summary>
        /// Runs a function at most once per pass, because IsProcessed short-circuits later calls,
        /// including calls reached recursively from downstream functions.
        /// </summary>
        public static void RunFunction(Field field, Function func, bool isTestRun)
        {
            func.IsChecked = true;
            if (func.IsProcessed)
            {
                return;
            }

            if (func.ProcessingTime != null)
            {
                var diffTime = DateTime.Now - func.ProcessingTime.Value;
                var diffSec = diffTime.TotalSeconds;
                // Skips a function that ran less than its interval ago, with 0.2 s of slack. With
                // IntervalSec 10, an elapsed time of 9.7 s is skipped (9.8 >= 9.7) but 9.9 s runs.
                // A skipped function still counts as processed, so functions waiting on it can
                // proceed.
                if (func.IntervalSec - 0.2 >= diffSec)
                {
                    func.IsProcessed = true;
                    return;
                }
            }

            var fNode = FlowManager.GetFunctionNode(func.FunctionID);

            Function prevFunc = null;
            // Runs preceding functions first so their link values are current. The loop ends only
            // once SearchPrevFunction returns null.
            do
            {
                prevFunc = FlowManager.SearchPrevFunction(fNode.NodeID);
                if (prevFunc != null)
                {
                    RunFunction(field, prevFunc, isTestRun);
                }
            } while (prevFunc != null);

            // With IsAllAvailable set, the function does not run while any input device is invalid
            // or any input function has not been processed. IsProcessed stays false in that case.
            if (func.IsAllAvailable)
            {
                var inLinks = ProjectManager.Field.LinkList.Where(x => x.EndNodeID == fNode.NodeID);
                foreach (var link in inLinks)
                {
                    var memberNode = link.GetStartNode();
                    if (memberNode.IsDevice && !memberNode.GetDevice().IsValid)
                    {
                        return;
                    }
                    if (memberNode.IsFunction && !memberNode.GetFunction().IsProcessed)
                    {
                        return;
                    }
                }
            }

            ScriptObject sInst = null;
            try
            {
                // The ScriptObject is rebuilt on every call so the cached script sees the current
                // inputs. The keyword check and compile happen only when no compiled script is
                // cached yet.
                var script = CreateScript(field, func, out sInst);
                var options = ScriptOptions.Default.WithImports("System").WithReferences(sInst.GetType().Assembly);
                if (func.CScript == null)
                {
                    foreach (var schedule in func.Schedule)
                    {
                        CheckNGWord(schedule.LogicCode);
                    }
                    func.CScript = CSharpScript.Create<int>(script, options, globalsType: typeof(ScriptObject));
                    func.CScript.Compile();
                }
                // Waits synchronously, so script failures surface here and are wrapped with the
                // function's name.
                using (var task = func.CScript.RunAsync(sInst))
                {
                    task.Wait();
                }
            }
            catch (CompilationErrorException ex)
            {
                string msg = $"制御[{func.Name}]でエラーが発生しました。";
                Logger.Error(ex, msg);
                msg += System.Environment.NewLine + ConvertErrorMessage(ex, func.Schedule);
                throw new System.Exception(msg, ex);
            }
            catch (Exception ex)
            {
                string msg = $"制御[{func.Name}]でエラーが発生しました。";
                Logger.Error(ex, msg);
                msg += System.Environment.NewLine + ex.Message;
                throw new System.Exception(msg, ex);
            }

            func.ProcessingTime = DateTime.Now;
            func.IsProcessed = true;
            // Wraps to 0 at int.MaxValue instead of overflowing; the script reads it as count.
            func.Count = func.Count >= int.MaxValue ? 0 : func.Count + 1;

            var outLinks = field.LinkList.Where(x => x.StartNodeID == fNode.NodeID);
            foreach (var link in outLinks)
            {
                // The generated code calls Set only for outputs the logic assigned, so a null here
                // leaves the link's value null and the target device untouched.
                object pValue = sInst.ValueList["Out" + link.StartLinkNumber];
                link.ProcessedValue = null;
                if (pValue != null)
                {
                    link.ProcessedValue = pValue.ToString();

                    var endNode = link.GetEndNode();

                    if (endNode.IsDevice)
                    {
                        var device = endNode.GetDevice();
                        device.Value = link.ProcessedValue;
                        // Only output devices in a live run get a CCM, stamped with the project's
                        // own address, and an UpdateTime.
                        if (!isTestRun && !device.IsInput && device.Value != null)
                        {
                            var ccm = new CCM(device);
                            ccm.Address = ProjectManager.Project.IPAddress;
                            CCMClient.SendCCM(ProjectManager.Project.IPAddress, ProjectManager.Project.CurField.UDPDataPortNo, ProjectManager.Field.UECSVersion, ccm);
                            device.UpdateTime = DateTime.Now;
                        }
                    }
                }
            }
            sInst = null;
        }

        /// <summary>
        /// Builds the script in this order: static usings, one line of GetVariable locals, a line
        /// with the link declarations and count, a call to the local function _logic that holds the
        /// schedule code, and the write-back code. Passing checkScheduleList selects check mode,
        /// which uses those schedules instead of the function's own.
        /// </summary>
        public static string CreateScript(Field field, Function func, out ScriptObject scriptObject, List<Schedule> checkScheduleList = null)
        {
            scriptObject = new ScriptObject();

            string setCode = "";
            string unsetCode = "";

            scriptObject._Count = func.Count;

            setCode += "using static System.Math;\n";
            setCode += "using static System.DateTime;\n";

            // Variable index i becomes the local name v plus 'a'+i, so index 0 is va and index 1
            // is vb.
            char varChar = 'a';
            for (int i = 0; i < field.VariableList.Count; i++)
            {
                setCode += $"double v{varChar} = GetVariable({i});";
                unsetCode += $"SetVariable({i}, v{varChar++});";
            }
            setCode += "\n"; unsetCode += "\n";

            if (func.FunctionID != null)
            {
                //関数
                var funcNode = FlowManager.GetFunctionNode(func.FunctionID);

                foreach (var link in field.LinkList)
                {
                    if (link.EndNodeID == funcNode.NodeID)
                    {
                        //入力リンクを処理
                        var startNode = link.GetStartNode();
                        string type = "";
                        if (startNode.IsDevice)
                        {
                            var sDevice = startNode.GetDevice();
                            string val = sDevice.Value2;
                            // In check mode an empty device value becomes "0", so the conversion
                            // in Get succeeds during a trial run.
                            if (checkScheduleList != null && string.IsNullOrEmpty(val))
                            {
                                val = "0";
                            }
                            scriptObject.ValueList.Add("In" + link.EndLinkNumber, val);
                            scriptObject.AvailableList.Add("In" + link.EndLinkNumber, sDevice.IsValid);
                            type = ConvertUtil.TypeToString(sDevice.DataType);
                        }
                        else
                        {
                            scriptObject.ValueList.Add("In" + link.EndLinkNumber, link.ProcessedValue);
                            scriptObject.AvailableList.Add("In" + link.EndLinkNumber, link.ProcessedValue != null);
                            type = ConvertUtil.TypeToString(link.DataType);
                        }
                        // Each input N gives the logic inN, holding the value, and inNu, saying
                        // whether it is available. A device input is available when the device is
                        // valid; a function input is available when its link has a value.
                        setCode += $"{type} in{link.EndLinkNumber} = Get<{type}>(\"In{link.EndLinkNumber}\");";
                        setCode += $"var in{link.EndLinkNumber}u = GetAvailable(\"In{link.EndLinkNumber}\");";
                    }
                    else if (link.StartNodeID == funcNode.NodeID)
                    {
                        //出力リンクを処理
                        var endNode = link.GetEndNode();
                        // Each output N exposes outNp, the link's previous value, with outNpu for
                        // its availability, plus outN for the new result.
                        string type = ConvertUtil.TypeToString(link.DataType);
                        scriptObject.ValueList.Add("Out" + link.StartLinkNumber, null);
                        scriptObject.ValueList.Add($"Out{link.StartLinkNumber}p", link.ProcessedValue);
                        scriptObject.AvailableList.Add($"Out{link.StartLinkNumber}pu", link.ProcessedValue != null);

                        setCode += $"{type} out{link.StartLinkNumber}p = Get<{type}>(\"Out{link.StartLinkNumber}p\");";
                        setCode += $"var out{link.StartLinkNumber}pu = GetAvailable(\"Out{link.StartLinkNumber}pu\");";
                        // Value types are made nullable so outN starts as null and the write-back
                        // can tell whether the logic assigned it.
                        if(type != "string")
                        {
                            type += "?";
                        }
                        setCode += $"{type} out{link.StartLinkNumber} = null;";
                        unsetCode += $"if (out{link.StartLinkNumber} != null) Set<{type}>(\"Out{link.StartLinkNumber}\", out{link.StartLinkNumber});";
                    }
                }
            }

            setCode += "int count = _Count;\n";

            var schs = checkScheduleList != null ? checkScheduleList : func.Schedule;
            var scriptCode = "";

            // Enabled schedules are taken in ascending Priority. Those below 99 become time-window
            // branches chained with else, and a schedule of 99 or more becomes the fallback else,
            // or plain code when it is the first to add code.
            foreach (var schedule in schs.OrderBy(x => x.Priority))
            {
                if (!schedule.Enabled)
                {
                    continue;
                }

                if (schedule.Priority < 99)
                {
                    if (scriptCode != "")
                    {
                        scriptCode += " else ";
                    }
                    // From <= To tests an ordinary window; From > To wraps past the end of the
                    // day. With From 20 and To 5, the branch is taken for IntTime 22 or 3 but not
                    // for 10.
                    scriptCode += $" if( ( {schedule.FromTime}<={schedule.ToTime} && {schedule.FromTime} <= IntTime() && IntTime() <= {schedule.ToTime} ) ||      ( {schedule.FromTime}>{schedule.ToTime} && ( IntTime() <= {schedule.ToTime} || {schedule.FromTime} <= IntTime() ) ) )";
                    scriptCode += " { \n";
                    scriptCode += schedule.LogicCode + "\n";
                    scriptCode += " } ";
                }
                else if (scriptCode != "")
                {
                    scriptCode += " else{ \n";
                    scriptCode += schedule.LogicCode + "\n";
                    scriptCode += " } ";
                }
                else
                {
                    scriptCode += "\n" + schedule.LogicCode + "\n";
                }
            }

            // The logic sits in a local function, so it can read and assign the generated locals
            // before the write-back code copies them out.
            string script = setCode + "_logic();\n" + "void _logic(){" + scriptCode + "}\n" + unsetCode;

            return script;
        }

        private static string ConvertErrorMessage(CompilationErrorException ex, List<Schedule> scList)
        {
            string retMsg = "";

            foreach (var d in ex.Diagnostics)
            {
                var loc = d.Location;
                int lineCount = loc.SourceTree.ToString().Substring(0, loc.SourceSpan.Start).Count(x => x == '\n') - 4;

                int tLineCount = lineCount;
                string timeName = "";
                int scCount = scList.Where(x => x.Enabled).Count();
                foreach (var schedule in scList.OrderBy(x => x.Priority))
                {
                    if (!schedule.Enabled)
                    {
                        continue;
                    }
                    if (tLineCount - schedule.LineCount - 1 <= 0)
                    {
                        lineCount = tLineCount;
                        timeName = schedule.Name;
                        break;
                    }
                    else
                    {
                        tLineCount -= schedule.LineCount + 1;
                    }
                }

                // The schedule name is added only when more than one schedule is enabled.
                if (scCount > 1)
                {
                    retMsg += $"時間帯[{timeName}]の";
                }
                retMsg += $"[{lineCount - 1}]行目:";

                switch (d.Id)
                {
                    case "CS1002":
                        retMsg += $"行末にセミコロンが必要です。";
                        break;
                    case "CS0103":
                        var code2 = loc.SourceTree.ToString().Substring(loc.SourceSpan.Start, loc.SourceSpan.Length);
                        retMsg += $"[{code2}]は無効です。接続されていない機器か、宣言されていない変数、関数です。";
                        break;
                    case "CS7017":
                    case "CS1513":
                    case "CS1026":
                        retMsg += $"構文エラーです。括弧の閉じ忘れ等を確認して下さい。";
                        break;
                    case "CS1525":
                    case "CS0201":
                    case "CS0131":
                    case "CS0246":
                        var code3 = loc.SourceTree.ToString().Substring(loc.SourceSpan.Start, loc.SourceSpan.Length);
                        retMsg += $"無効なコード({code3})が含まれています。";
                        break;
                    case "CS0266":
                        retMsg += $"型が異なる値を指定しています。データ型の確認、変換を検討して下さい。";
                        break;
                    case "CS1501":
                        var code4 = loc.SourceTree.ToString().Substring(loc.SourceSpan.Start, loc.SourceSpan.Length);
                        retMsg += $"関数[{code4}]に指定する引数に誤りがあります。";
                        break;
                    case "CS0019":
                    case "CS0029":
                        retMsg += $"不正な条件式です。データ型を確認して下さい。";
                        break;
                    default:
                        // Unmapped diagnostics show the compiler's id and message.
                        retMsg += $"構文エラーです({d.Id} - {d.GetMessage()})";
                        break;
                }
                retMsg += System.Environment.NewLine;
            }

            return retMsg;
        }

        /// <summary>
        /// Tokens are split at every run of non-word characters, so a keyword is caught whatever stands beside it.
        /// </summary>
        public static void CheckNGWord(string script)
        {
            // Only whole tokens match, so "new" in "x=new int[3]" is rejected while a name such as
            // "format" passes. The first banned keyword found throws.
            var tokens = System.Text.RegularExpressions.Regex.Split(script, @"\W+");
            foreach (var to in tokens)
            {
                switch (to)
                {
                    case "for":
                    case "foreach":
                    case "while":
                    case "do":
                    case "switch":
                    case "goto":
                    case "new":
                    case "class":
                    case "static":
                    case "enum":
                    case "void":
                    case "continue":
                    case "break":
                    case "using":
                    case "try":
                    case "catch":
                    case "throw":
                    case "finally":
                    case "public":
                    case "private":
                    case "protected":
                        throw new System.Exception($"使用できないキーワード[{to}]が使われています。");
                }
            }
        }

        /// <summary>
        /// Checks a schedule list without touching the function's cached script. The banned-keyword
        /// errors of every schedule are collected before the compile check.
        /// </summary>
        public static void CheckScript(Field field, Function func, List<Schedule> scheduleList)
        {
            ScriptObject sInst = null;
            string msgStr = "";

            //NGワードチェック
            foreach (var schedule in scheduleList)
            {
                try
                {
                    CheckNGWord(schedule.LogicCode);
                }
                catch (System.Exception ex)
                {
                    msgStr += $"スケジュール[{schedule.Name}]でエラーが発生しました\n";
                    msgStr += ex.Message + "\n";
                }
            }
            // All keyword errors are reported together, and the compile step is not reached.
            if (msgStr != "")
            {
                throw new System.Exception(msgStr);
            }

            //スクリプトチェック
            var script = CreateScript(field, func, out sInst, scheduleList);
            // The compiled script goes in a local variable rather than func.CScript, so checking
            // leaves the running flow's cache alone.
            var options = ScriptOptions.Default.WithImports("System").WithReferences(sInst.GetType().Assembly);
            var cscript = CSharpScript.Create<int>(script, options, globalsType: typeof(ScriptObject));
            cscript.Compile();
            // The script is also run once against the fresh ScriptObject. Compilation errors are
            // turned into schedule-relative messages; other failures pass through as they are.
            try
            {
                using (Task<ScriptState<int>> task = cscript.RunAsync(sInst))
                {
                    task.Wait();
                }
            }
            catch (CompilationErrorException ex)
            {
                throw new System.Exception(System.Environment.NewLine + ConvertErrorMessage(ex, scheduleList), ex);
            }
        }
    }
}
