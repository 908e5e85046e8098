/*
 * Edits the node-and-link flow held in ProjectManager.Field and draws it on a scrollable panel.
 * Nodes sit on a grid of cells 160 px wide and 100 px tall. GetDrawPoint maps a cell to its pixel
 * origin and GetNodePoint maps a pixel back to a cell, and the add, move and paint methods all go
 * through these two. ConnectNode applies the linking rules, including a backward walk that rejects
 * cycles, before it numbers and stores a new link. DisconnectLink and RemoveNode take links and
 * beginner-mode conditions away again. The paint methods read DraggingNode, which drag handling
 * sets, and the panel's scroll offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using UECSLogicEditor.Model;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Manager
{
    internal static class FlowManager
    {
        /// <summary>
        /// Each node is drawn as a 70 by 70 square; together with NodePadding this gives the 160 by
        /// 100 grid pitch that every coordinate conversion uses.
        /// </summary>
        public static Size NodeSize { get; } = new Size(70, 70);
        private static Size FlowPanelMargin { get; } = new Size(30, 10);
        private static Size NodePadding { get; } = new Size(90, 30);
        /// <summary>
        /// While this is null, PaintDropPoint draws neither markers nor the grid.
        /// </summary>
        public static Node DraggingNode { get; set; } = null;

        /// <summary>
        /// 指定された座標の、フローパネル上の描画の始点を取得します。
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Point GetDrawPoint(int x, int y)
        {
            // Example: cell (2, 1) starts at pixel (2*160+30, 1*100+10) = (350, 110).
            return new Point(x * (NodeSize.Width + NodePadding.Width) + FlowPanelMargin.Width,
             y * (NodeSize.Height + NodePadding.Height) + FlowPanelMargin.Height);
        }

        /// <summary>
        /// 指定された座標の、ノード上の描画の始点を取得します。
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Point GetNodePoint(int x, int y)
        {
            // The inverse uses integer division without subtracting the margin: pixel (350, 110)
            // gives cell (2, 1), and any x from 160 to 319 falls in column 1.
            return new Point(x / (NodeSize.Width + NodePadding.Width), y / (NodeSize.Height + NodePadding.Height));
        }

        /// <summary>
        /// 空いているx座標を検索する
        /// </summary>
        /// <returns></returns>
        public static Point GetFreePoint()
        {
            // X starts at -1 so that the first increment tests column 0.
            Point ret = new Point(-1, 0);
            int count = -1;
            // Only row 0 is searched, moving right until a column has no node; with nodes at (0,0)
            // and (1,0) it returns (2,0).
            do
            {
                ret.X++;
                count = ProjectManager.Field.NodeList.Where((node) =>
                {
                    return node.X == ret.X && node.Y == ret.Y;
                }).Count();
            } while (count != 0);

            return ret;
        }

        /// <summary>
        /// 指定された座標で、フローパネルに機能ノードを追加します。
        /// </summary>
        /// <param name="target"></param>
        public static void AddNode(Function target)
        {
            // The function is stored before its node is created, so the node's FunctionID names a
            // function already in the field.
            ProjectManager.Field.AddFunction(target);

            Node node = new Node();
            var point = GetFreePoint();
            node.X = point.X;
            node.Y = point.Y;
            node.FunctionID = target.FunctionID;
            ProjectManager.Field.AddNode(node);
        }

        /// <summary>
        /// 指定された座標で、フローパネルに機器ノードを追加します。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public static void AddNode(Node target, int x, int y)
        {
            // The pixel position is snapped to a cell without any occupancy check, unlike
            // MoveNode.
            Point point = GetNodePoint(x, y);
            target.X = point.X;
            target.Y = point.Y;
            ProjectManager.Field.AddNode(target);
        }

        /// <summary>
        /// 指定されたノード移動します。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public static void MoveNode(Node target, int x, int y)
        {
            Point newPos = GetNodePoint(x, y);
            // The occupancy test leaves out the target itself, so dropping a node back on its own
            // cell passes this check.
            if (ProjectManager.Field.NodeList.Where((node) =>
            {
                return target != node && node.X == newPos.X && node.Y == newPos.Y;
            }).Count() > 0)
            {
                throw new Exception("指定位置には既にノードが存在します。");
            }

            // A drop on the same cell returns here without marking the field as edited.
            if (target.X == newPos.X && target.Y == newPos.Y) return;
            target.X = newPos.X;
            target.Y = newPos.Y;
            ProjectManager.Field.IsEdit = true;
        }

        /// <summary>
        /// リンクの循環を調べる
        /// </summary>
        /// <param name="nodeID"></param>
        /// <param name="targetNode"></param>
        private static void SearchNodeCirculation(string nodeID, Node targetNode)
        {
            // Walks backwards from nodeID along incoming links. If a link into nodeID or any of
            // its ancestors starts at targetNode, then targetNode already reaches the proposed
            // start node, and a new link to targetNode would close a loop. No visited set is kept,
            // so the walk ends only while the existing links contain no cycle.
            var prevLinks = ProjectManager.Field.LinkList.Where(x => x.EndNodeID == nodeID);
            if (prevLinks.Where(x => x.StartNodeID == targetNode.NodeID).Count() > 0)
            {
                throw new Exception(string.Format("{0}が循環接続されています。", targetNode.Name));
            }

            foreach (var link in prevLinks)
            {
                // Example: with A→B and B→C present, proposing C→A calls this with (C, A). B→C
                // does not start at A, so the walk recurses into B, finds A→B and throws.
                SearchNodeCirculation(link.StartNodeID, targetNode);
            }
        }

        /// <summary>
        /// 指定されたノードIDから、直前の機能を探索する（または条件IF）
        /// </summary>
        /// <param name="nodeID"></param>
        /// <returns></returns>
        public static Function SearchPrevFunction(string nodeID)
        {
            // The first pass checks only direct predecessors and returns the first function node
            // whose function is not IsChecked. A checked function is skipped here, but its own
            // predecessors are still searched in the second pass.
            var prevLinks = ProjectManager.Field.LinkList.Where(x => x.EndNodeID == nodeID);

            // リンク検索
            foreach (var link in prevLinks)
            {
                Node prevNode = link.GetStartNode();
                if (prevNode.IsFunction)
                {
                    var function = prevNode.GetFunction();
                    if (!function.IsChecked) return function;
                }
            }

            // 再検索
            foreach (var link in prevLinks)
            {
                // The second pass recurses depth-first into each predecessor in link order, so the
                // first branch that yields an unchecked function wins; null means there is none
                // upstream.
                var prevFunction = SearchPrevFunction(link.StartNodeID);
                if (prevFunction != null) return prevFunction;
            }

            return null;
        }

        /// <summary>
        /// 指定されたノード間を接続します。
        /// </summary>
        /// <param name="startNode"></param>
        /// <param name="endNode"></param>
        public static void ConnectNode(Node startNode, Node endNode)
        {
            // 機器同士は接続できない
            if (startNode.IsDevice && endNode.IsDevice)
            {
                throw new Exception("機器同士を接続することはできません。");
            }

            // リンクが限界値を超えていたら接続できない
            if (GetInLinks(endNode.NodeID).Count >= Constants.MAX_NODE_LINK)
            {
                throw new Exception("接続数が上限を超えています。");
            }

            // 既に接続されていたら接続できない
            if (ProjectManager.Field.LinkList.Where(x => x.StartNodeID == startNode.NodeID && x.EndNodeID == endNode.NodeID).Count() > 0)
            {
                throw new Exception(string.Format("{0}と{1}は、既に接続されています。", startNode.Name, endNode.Name));
            }

            // 機器の接続の場合
            if (endNode.IsDevice)
            {
                var eDev = endNode.GetDevice();
                // An output device (not IsInput) may be driven by only one link in total, counted
                // across every node that carries the same DeviceID, not just endNode; input
                // devices may receive several.
                if (!eDev.IsInput && ProjectManager.Field.LinkList.Where(x => x.GetEndNode().IsDevice && x.GetEndNode().DeviceID == eDev.DeviceID).Count() > 0)
                {
                    throw new Exception("制御対象機器への複数接続はできません。");
                }
            }

            // リンクの循環を調べる
            SearchNodeCirculation(startNode.NodeID, endNode);

            // 新規リンク
            Link link = new Link();
            link.StartNodeID = startNode.NodeID;
            link.EndNodeID = endNode.NodeID;

            // 次の出力番号を探索する
            int nowValue = 0;
            foreach (var l in ProjectManager.Field.LinkList)
            {
                if (l.StartNodeID == startNode.NodeID) nowValue = Math.Max(nowValue, l.StartLinkNumber);
            }
            // The number is one above the highest output number already on startNode, so gaps left
            // by removed links are not reused: outputs 1 and 3 give 4, and a node with no outputs
            // gets 1.
            link.StartLinkNumber = nowValue + 1;

            // 次の入力番号を探索する
            nowValue = 0;
            foreach (var l in ProjectManager.Field.LinkList)
            {
                if (l.EndNodeID == endNode.NodeID) nowValue = Math.Max(nowValue, l.EndLinkNumber);
            }
            // The same rule applies to the input side of endNode, which is numbered independently
            // of the output side.
            link.EndLinkNumber = nowValue + 1;

            // リンクを追加する
            ProjectManager.Field.LinkList.Add(link);
            // ConnectNode marks Field as edited, whereas DisconnectLink and RemoveNode mark
            // Project.
            ProjectManager.Field.IsEdit = true;
        }

        /// <summary>
        /// 指定されたノードを起点とするリンクを解除します。
        /// </summary>
        /// <param name="node"></param>
        /// <returns>条件文字列を変更した数</returns>
        public static int DisconnectLink(Node node)
        {
            // Links are removed wherever the node is the start or the end, not only where it is
            // the start.
            string id = node.NodeID;
            int resetCount = 0;

            // まずビギナーモードの条件から解除する
            foreach (var function in ProjectManager.Field.FunctionList)
            {
                // Only beginner-mode functions hold conditions that refer to nodes by ID. A
                // condition is dropped if the node appears in any of its four node references.
                if (!function.IsBeginnerMode) continue;
                foreach (var schedule in function.Schedule)
                {
                    // RemoveAll returns how many it removed, so resetCount totals the dropped
                    // conditions across all functions and schedules for the caller to report.
                    resetCount += schedule.ConditionList.RemoveAll(
                        c => c.InputNodeID == id ||
                            c.OutputNodeID == id ||
                            c.ComparisonNodeID == id ||
                            c.OutValueNodeID == id);
                }
            }

            // リンクを解除する
            ProjectManager.Field.LinkList.RemoveAll(x => x.StartNodeID == id || x.EndNodeID == id);

            ProjectManager.Project.IsEdit = true;
            return resetCount;
        }

        /// <summary>
        /// 指定されたノードを削除します。
        /// </summary>
        /// <param name="node"></param>
        public static int RemoveNode(Node node)
        {
            // ノードを削除する
            ProjectManager.Field.NodeList.Remove(node);

            // 機能だった場合
            if (node.IsFunction)
            {
                // For a function node the function itself is removed too, before DisconnectLink
                // clears the links and conditions that name the node.
                ProjectManager.Field.FunctionList.Remove(node.GetFunction());
            }

            // リンクを解除する
            int resetCount = DisconnectLink(node);

            // プロジェクトが変更された事を通知する
            ProjectManager.Project.IsEdit = true;

            return resetCount;
        }

        /// <summary>
        /// 指定されたノードを起点とする、リンクのリストを取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<Link> GetOutLinks(string id)
        {
            return ProjectManager.Field.LinkList.Where(x => x.StartNodeID == id).ToList();
        }

        /// <summary>
        /// 指定されたノードの終端とする、リンクのリストを取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<Link> GetInLinks(string id)
        {
            return ProjectManager.Field.LinkList.Where(x => x.EndNodeID == id).ToList();
        }

        /// <summary>
        /// 指定された機器のノードのリスト
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public static List<Node> GetDeviceNodes(string deviceID)
        {
            // A device can appear as several nodes, so every match is returned; the list is empty
            // when there are none.
            return ProjectManager.Field.NodeList.Where(x => x.DeviceID == deviceID).ToList();
        }

        /// <summary>
        /// 指定された機能のノードを取得する
        /// </summary>
        /// <param name="functionID"></param>
        /// <returns></returns>
        public static Node GetFunctionNode(string functionID)
        {
            // First throws InvalidOperationException when no node has this FunctionID.
            return ProjectManager.Field.NodeList.Where(x => x.FunctionID == functionID).First();
        }

        /// <summary>
        /// ドラッグ中のノードを配置できる場所をガイドします。
        /// </summary>
        /// <param name="g"></param>
        public static void PaintDropPoint(Panel target, Graphics g)
        {
            if (DraggingNode == null) return;
            Point scrollPos = target.AutoScrollPosition;
            foreach (var node in ProjectManager.Field.NodeList)
            {
                if (node == DraggingNode) continue;
                Point point = GetDrawPoint(node.X, node.Y);
                // Node positions are content coordinates; AutoScrollPosition is zero or negative,
                // so this offset moves the markers with the scrolled view.
                point.Offset(scrollPos);
                using (Pen pen = new Pen(Constants.DropMarkerColor, 4))
                {
                    pen.LineJoin = LineJoin.Bevel;

                    // ドラッグ元が機器の場合、
                    // 機能を強調する
                    if (DraggingNode.IsDevice)
                    {
                        if (node.IsFunction)
                        {
                            // The 4 px pen is centred on a rectangle 2 px outside the 70 by 70
                            // node, so the frame sits just around it.
                            g.DrawRectangle(pen, point.X - 2, point.Y - 2, NodeSize.Width + 4, NodeSize.Height + 4);
                        }

                        continue;
                    }

                    // ドラッグ元が機能のフロー接続含む場合、
                    // 機能と機器（出力）を強調する
                    if (node.IsFunction || (node.IsDevice && !node.GetDevice().IsInput))
                    {
                        g.DrawRectangle(pen, point.X - 2, point.Y - 2, NodeSize.Width + 4, NodeSize.Height + 4);
                    }
                }
            }

            // ノード配置位置を、グリッド線で表示する
            PaintDropGrid(target, g);
        }

        /// <summary>
        /// ノード配置位置を、グリッド線で表示する
        /// </summary>
        /// <param name="g"></param>
        public static void PaintDropGrid(Panel target, Graphics g)
        {
            // One line more than the number of whole cells that fit, so a partly visible cell at
            // the edge still gets its line.
            int xLength = target.Width / (NodeSize.Width + NodePadding.Width) + 1;
            int yLength = target.Height / (NodeSize.Height + NodePadding.Height) + 1;
            Point scrollPos = target.AutoScrollPosition;
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, Color.Silver)))
            {
                // X方位線
                for (int x = 1; x <= xLength; x++)
                {
                    // This works out to x*160 - 15, the centre of the 90 px gap between columns.
                    // For x = 1 it is 145, midway between column 0's right edge at 100 and column
                    // 1's left edge at 190.
                    int xPos = x * (NodeSize.Width + NodePadding.Width) - FlowPanelMargin.Width * 2 + NodePadding.Width / 2;
                    // The scroll offset modulo the pitch lies between -159 and 0, which shifts the
                    // lines along with the content.
                    xPos += scrollPos.X % (NodeSize.Width + NodePadding.Width);
                    g.FillRectangle(brush, xPos, 0, 1, target.Height);
                }

                // Y方位線
                for (int y = 1; y <= yLength; y++)
                {
                    // This works out to y*100 - 5. For y = 1 it is 95, midway between row 0's
                    // bottom at 80 and row 1's top at 110.
                    int yPos = y * (NodeSize.Height + NodePadding.Height) - FlowPanelMargin.Height * 2 + NodePadding.Height / 2;
                    yPos += scrollPos.Y % (NodeSize.Height + NodePadding.Height);
                    g.FillRectangle(brush, 0, yPos, target.Width, 1);
                }
            }
        }

        /// <summary>
        /// リンク線をフローパネルに配置する
        /// </summary>
        /// <param name="g"></param>
        public static void PaintLinkLine(Point scrollPos, Graphics g)
        {
            // ノードからの引出部分の長さ
            var pointMargin = 6;

            foreach (var link in ProjectManager.Field.LinkList)
            {
                // 入出力ノードを取得
                var startNode = link.GetStartNode();
                var endNode = link.GetEndNode();

                // 入出力ノードポジション
                var outLinks = GetOutLinks(link.StartNodeID);
                // The node height is split evenly among the start node's outgoing links, so each
                // link gets its own anchor. The list always contains this link, so the divisor is
                // at least 1.
                var unitHeight = NodeSize.Height / outLinks.Count;

                var inLinks = GetInLinks(link.EndNodeID);
                var iUnitHeight = NodeSize.Height / inLinks.Count;

                // 描画座標
                var gSPt = GetDrawPoint(startNode.X, startNode.Y);
                Point gSEPt = new Point();
                Point gEEPt = new Point();
                var gEPt = GetDrawPoint(endNode.X, endNode.Y);

                // 出力先
                if (gSPt.X < gEPt.X || startNode.IsFunction)
                {
                    gSPt.X += NodeSize.Width + pointMargin;
                }
                else
                {
                    gSPt.X -= pointMargin;
                }

                // The anchor sits in the middle of this link's slot. With 3 outgoing links,
                // unitHeight is 70/3 = 23, and the second link (index 1) sits 2*23 - 11 = 35 px
                // below the node top.
                gSPt.Y += (outLinks.IndexOf(link) + 1) * unitHeight - unitHeight / 2;

                // gSEPt and gEEPt are elbows, so the polyline start, start elbow, end elbow, end
                // gives a stub at each node joined by one straight segment.
                gSEPt.X = gSPt.X;
                gSEPt.Y = gSPt.Y;

                // 機能だった場合は、サイズを見た目よりも大きくする
                if (startNode.IsFunction) gSEPt.X += FlowPanelMargin.Width;

                // 入力先
                if (gSPt.X < gEPt.X || endNode.IsFunction)
                {
                    gEPt.X -= pointMargin;
                }
                else
                {
                    gEPt.X += NodeSize.Width + pointMargin;
                }

                gEPt.Y += (inLinks.IndexOf(link) + 1) * iUnitHeight - iUnitHeight / 2;

                gEEPt.X = gEPt.X;
                gEEPt.Y = gEPt.Y;

                // 機能だった場合は、サイズを見た目よりも大きくする
                if (endNode.IsFunction) gEEPt.X -= FlowPanelMargin.Width;

                // リンク線の色
                Color color;
                // Coral marks links into an output device or out of one, DodgerBlue marks links
                // from input devices, and gray covers all other links.
                if (endNode.IsDevice && !endNode.GetDevice().IsInput)
                {
                    // 機器出力へのリンク
                    color = Color.Coral;
                }
                else if (startNode.IsDevice)
                {
                    if (startNode.GetDevice().IsInput)
                    {
                        // 環境データによるリンク
                        color = Color.DodgerBlue;
                    }
                    else
                    {
                        // 機器値リードバック
                        color = Color.Coral;
                    }
                }
                else
                {
                    // その他はグレー
                    color = Color.DimGray;
                }

                g.SmoothingMode = SmoothingMode.AntiAlias;

                using (Pen pen = new Pen(color, 3f))
                {
                    pen.StartCap = System.Drawing.Drawing2D.LineCap.RoundAnchor;
                    pen.CustomEndCap = new AdjustableArrowCap(3f, 4f);
                    // The offsets are applied in place after all geometry, so the label positions
                    // below already use scrolled coordinates.
                    gSPt.Offset(scrollPos);
                    gSEPt.Offset(scrollPos);
                    gEEPt.Offset(scrollPos);
                    gEPt.Offset(scrollPos);
                    g.DrawLines(pen, new Point[] { gSPt, gSEPt, gEEPt, gEPt });
                }

                using (Font font = new Font("Meiryo", 8f))
                using (SolidBrush brush = new SolidBrush(Color.Black))
                using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(140, Color.White)))
                using (SolidBrush backFuncEndBrush = new SolidBrush(Color.FromArgb(100, Color.LightBlue)))
                using (SolidBrush backFuncStartBrush = new SolidBrush(Color.FromArgb(100, Color.Orange)))
                using (SolidBrush backFuncValueBrush = new SolidBrush(Color.FromArgb(200, Color.DarkOrange)))
                {
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;

                    // データ型描画
                    var dataString = ConvertUtil.TypeToString(link.DataType);
                    var dStrSize = g.MeasureString(dataString, font);
                    dStrSize.Height -= 5f;
                    // The data type label is centred on the midpoint between the two elbows, 10 px
                    // above it. Its translucent backdrop is a pentagon whose lower point hangs 4
                    // px below the label toward the line.
                    var dStrPoint = new Point((gSEPt.X + gEEPt.X - (int)dStrSize.Width) / 2, (gSEPt.Y + gEEPt.Y - (int)dStrSize.Height) / 2 - 10);
                    g.FillPolygon(backBrush, new Point[]
                        {
                            new Point(dStrPoint.X, dStrPoint.Y),
                            new Point(dStrPoint.X + (int)dStrSize.Width, dStrPoint.Y),
                            new Point(dStrPoint.X + (int)dStrSize.Width, dStrPoint.Y + (int)dStrSize.Height),
                            new Point(dStrPoint.X + (int)dStrSize.Width / 2, dStrPoint.Y + (int)dStrSize.Height + 4),
                            new Point(dStrPoint.X, dStrPoint.Y + (int)dStrSize.Height),
                        });

                    g.DrawString(dataString, font, brush, dStrPoint);

                    // 記憶値描画
                    if (startNode.IsFunction && link.ProcessedValue != null)
                    {
                        dStrSize = g.MeasureString(link.ProcessedValue, font);
                        dStrSize.Height -= 4f;
                        dStrPoint = new Point((gSEPt.X + gEEPt.X - (int)dStrSize.Width) / 2, (gSEPt.Y + gEEPt.Y - (int)dStrSize.Height) / 2 + 10);
                        g.FillPolygon(backFuncValueBrush, new Point[]
                            {
                                new Point(dStrPoint.X, dStrPoint.Y),
                                new Point(dStrPoint.X + (int)dStrSize.Width / 2, dStrPoint.Y - 4),
                                new Point(dStrPoint.X + (int)dStrSize.Width, dStrPoint.Y),
                                new Point(dStrPoint.X + (int)dStrSize.Width, dStrPoint.Y + (int)dStrSize.Height),
                                new Point(dStrPoint.X, dStrPoint.Y + (int)dStrSize.Height),
                            });

                        g.DrawString(link.ProcessedValue, font, brush, dStrPoint);
                    }

                    // 出力番号描画
                    if (startNode.IsFunction)
                    {
                        var startString = string.Format(Constants.OUTPUT_VAR_NAME, link.StartLinkNumber);
                        var dndStrSize = g.MeasureString(startString, font);
                        gSPt.X += 4;
                        // The output label starts 4 px right of the anchor and is centred
                        // vertically on the line.
                        gSPt.Y -= (int)dndStrSize.Height / 2 - 2;
                        g.FillRectangle(backFuncStartBrush, new Rectangle(gSPt, new Size((int)dndStrSize.Width, (int)dndStrSize.Height - 4)));
                        g.DrawString(startString, font, brush, gSPt);
                    }

                    // 入力番号描画
                    if (endNode.IsFunction)
                    {
                        var endString = string.Format(Constants.INPUT_VAR_NAME, link.EndLinkNumber);
                        var dnStrSize = g.MeasureString(endString, font);
                        // The input label sits to the left of the end anchor, set back by its
                        // width plus 12 px, and is centred vertically on the line.
                        gEPt.X -= (int)dnStrSize.Width + 12;
                        gEPt.Y -= (int)dnStrSize.Height / 2 - 2;
                        g.FillRectangle(backFuncEndBrush, new Rectangle(gEPt, new Size((int)dnStrSize.Width, (int)dnStrSize.Height - 4)));
                        g.DrawString(endString, font, brush, gEPt);
                    }

                }
            }
        }
    }
}
