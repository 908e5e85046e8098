/*
 * Validates and compiles the per-time-slot condition rows of a function into script source. Check
 * walks each enabled slot's rows in LineNumber order and gathers errors from Condition.Check and
 * from the and/or chaining rules. It then throws a single exception holding every message.
 * CreateScript turns each enabled slot's rows into a chain of if blocks stored in LogicCode, and
 * clears LogicCode on disabled slots. It maps node IDs to input and output numbers through the
 * links of the function's flow node. It relies on the chaining rules Check enforces: a trailing
 * operator on the last row leaves the final if unclosed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Manager
{
    public static class ConditionManager
    {
        public static List<Condition> CopyConditionList { get; set; } = new List<Condition>();

        public static void Check(List<Schedule> list)
        {
            var allMessage = "";

            // This is a deferred query, so the Count() below re-evaluates it. The slot-name header
            // is only added when more than one slot is enabled.
            var scheduleList = list.Where(x => x.Enabled);

            foreach (var schedule in scheduleList)
            {
                var message = "";
                // preLogicalOps starts afresh in each slot, so a trailing operator in an earlier
                // slot does not affect the first line of the following one.
                LogicalOperators? preLogicalOps = null;

                // LineNumber is zero-based, which is why messages report LineNumber + 1.
                foreach (var cond in schedule.ConditionList.OrderBy(x => x.LineNumber))
                {
                    try
                    {
                        cond.Check();
                    }
                    catch (Exception e)
                    {
                        // Errors are collected rather than rethrown so that every row is validated
                        // in one pass.
                        message += string.Format("  条件[{0}行目]エラー：{1}\n", cond.LineNumber + 1, e.Message);
                    }

                    if (preLogicalOps != null)
                    {
                        if (cond.LogicalOps != null && preLogicalOps != cond.LogicalOps)
                        {
                            message += string.Format("  条件[{0}行目]エラー：上の行と異なる論理演算(かつ/または)の指定はできません。\n", cond.LineNumber + 1);
                        }
                    }

                    preLogicalOps = cond.LogicalOps;
                }

                // After the loop this holds the last row's operator, and a non-null value means
                // the chain never closes.
                if (preLogicalOps != null)
                {
                    message += "  最後の行に論理演算(かつ/または)の指定はできません。\n";
                }

                if (message != "")
                {
                    if (scheduleList.Count() > 1)
                    {
                        allMessage += $"・時間帯[{schedule.Name}]の条件が不正です。\n";    
                    }
                    allMessage += message + "\n";
                }                
            }

            if (allMessage != "")
            {
                throw new Exception(allMessage);
            }
        }

        /// <summary>
        /// Builds one block per chain. The first row of a chain opens "if ( ", each row adds a
        /// test, and the row without an operator closes the test and emits the assignment to its
        /// output.
        /// </summary>
        public static void CreateScript(Function func, List<Schedule> list)
        {
            var lineFeed = System.Environment.NewLine;

            var node = FlowManager.GetFunctionNode(func.FunctionID);
            // Input links map a source node to this function's input number (EndLinkNumber).
            // Output links map a target node to its output number (StartLinkNumber).
            var inLinks = FlowManager.GetInLinks(node.NodeID).ToList();
            var outLinks = FlowManager.GetOutLinks(node.NodeID).ToList();

            foreach (var schedule in list)
            {
                if (!schedule.Enabled)
                {
                    schedule.LogicCode = "";
                    continue;
                }

                string code = "";
                LogicalOperators? preLogicalOps = null;
                foreach (var cond in schedule.ConditionList.OrderBy(x => x.LineNumber))
                {
                    if (preLogicalOps == null)
                    {
                        code += "if ( ";
                    }

                    if (cond.InputNodeID == Condition.UNSPECIFIED)
                    {
                        // With no input selected, the row contributes the literal true.
                        code += "true";
                    }
                    else
                    {
                        var inLink = inLinks.Find(l => l.GetStartNode().NodeID == cond.InputNodeID);
                        if (cond.ConditionOpt == Operators.通信途絶の)
                        {
                            // For the 通信途絶の operator, input link 2 yields "!in2u", a negated in2u
                            // test, in place of a value comparison.
                            code += string.Format("!in{0}u", inLink.EndLinkNumber);
                        }
                        else if (cond.ComparisonNodeID == Condition.UNSPECIFIED)
                        {
                            // If OperatorToString gives "<" and InValue is 25, input link 1 yields
                            // "(in1u && in1 < 25)".
                            code += string.Format("(in{0}u && in{0} {1} {2})", inLink.EndLinkNumber, ConvertUtil.OperatorToString(cond.ConditionOpt), cond.InValue);
                        }
                        else
                        {
                            // When comparing two inputs, both availability flags must hold before
                            // the values are compared.
                            var inLink2 = inLinks.Find(l => l.GetStartNode().NodeID == cond.ComparisonNodeID);
                            code += "(";
                            code += string.Format(Constants.INPUT_AVAILABLE_VAR_NAME, inLink.EndLinkNumber);
                            code += " && ";
                            code += string.Format(Constants.INPUT_AVAILABLE_VAR_NAME, inLink2.EndLinkNumber);
                            code += " && ";
                            code += string.Format(Constants.INPUT_VAR_NAME, inLink.EndLinkNumber);
                            code += string.Format(" {0} ", ConvertUtil.OperatorToString(cond.ConditionOpt));
                            code += string.Format(Constants.INPUT_VAR_NAME, inLink2.EndLinkNumber);
                            code += ")";
                        }
                    }

                    if (cond.LogicalOps == null)
                    {
                        preLogicalOps = null;
                        // A row with no operator closes the condition and emits the body that
                        // assigns this row's output.
                        code += " ) {" + lineFeed;

                        // OutLinkのStartLinkNumberが必要
                        var outLink = outLinks.Find(l => l.GetEndNode().NodeID == cond.OutputNodeID);
                        // The generated guard only assigns while out{n} is still null, so within
                        // this code an earlier matching block keeps its value.
                        code += string.Format("  if ( out{0} == null ", outLink.StartLinkNumber);

                        if (cond.OutValueNodeID == Condition.UNSPECIFIED)
                        {
                            // With output link 0 and OutValue 1, this emits ") {", a newline and "
                            // out0 = 1 ;". The doubled braces are format escapes.
                            code += string.Format(") {{\n   out{0} = {1} ;", outLink.StartLinkNumber, cond.OutValue);
                        }
                        else if (cond.UsePastValue)
                        {
                            // The past-value option copies another output's previous value
                            // out{m}p, guarded by that output's past-availability flag.
                            var outLink2 = outLinks.Find(l => l.GetEndNode().NodeID == cond.OutValueNodeID);
                            code += " && ";
                            code += string.Format(Constants.PAST_OUTPUT_AVAILABLE_VAR_NAME, outLink2.StartLinkNumber);
                            code += string.Format(") {{\n   out{0} = ", outLink.StartLinkNumber);
                            code += string.Format("out{0}p;", outLink2.StartLinkNumber);
                        }
                        else
                        {
                            // Otherwise the value is copied from an input, guarded by that input's
                            // availability flag.
                            var inLink = inLinks.Find(l => l.GetStartNode().NodeID == cond.OutValueNodeID);
                            code += " && ";
                            code += string.Format(Constants.INPUT_AVAILABLE_VAR_NAME, inLink.EndLinkNumber);
                            code += string.Format(") {{\n   out{0} = ", outLink.StartLinkNumber);
                            code += string.Format("in{0};", inLink.EndLinkNumber);
                        }
                        code += lineFeed + "  }" + lineFeed + "}" + lineFeed;
                    }
                    else
                    {
                        preLogicalOps = cond.LogicalOps;
                        // かつ becomes &&, and any other operator becomes ||.
                        code += cond.LogicalOps == LogicalOperators.かつ ? " && " : " || ";
                    }
                }
                schedule.LogicCode = code;
            }
        }
    }
}
