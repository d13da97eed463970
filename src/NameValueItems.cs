/*
 * Builds the fixed list of nine constitution types, each with a name and a short description, in
 * insertion order. The names must match the switch cases in PanoramaPage1.ListBox_SelectionChanged
 * exactly, because that switch turns a selected name into a page.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TraditionalChineseMedicine {
    /// <summary>
    /// As an ObservableCollection, it raises change notifications to any list bound to it when
    /// items are added or removed.
    /// </summary>
    public class NameValueItems : ObservableCollection<Item> {

        public NameValueItems() {

            Item item0 = new Item();
            item0.Name = "阳虚体质";
            item0.Value = "平时比较怕冷，手脚常冰冷，口唇的颜色也较白，不爱说话，而且睡眠也偏多。";
            this.Add(item0);


            Item item1 = new Item();
            item1.Name = "阴虚体质";
            item1.Value = "常有热象表现，经常口渴，喉咙干、容易失眠、头昏眼花、容易心烦气躁、脾气差，皮肤枯燥无光泽、形体消瘦、盗汗、手足易冒汗发热、小便黄、粪便硬、常便秘等。";
            this.Add(item1);

            Item item2 = new Item();
            item2.Name = "气虚体质";
            item2.Value = "常形体消瘦或偏胖，身体容易疲倦乏力，面色也比较苍白，说话声音低怯，常自汗出，且动则尤甚，心跳较快，食量偏少，舌头颜色淡、舌苔白，脉虚弱。";
            this.Add(item2);

            Item item3 = new Item();
            item3.Name = "痰湿体质";
            item3.Value = "目前比较常见的一种体质类型，多见于肥胖人，或以前偏瘦后来发胖的人。常表现有体形肥胖，腹部肥满松软，面部皮肤油脂较多，多汗且粘，胸闷，痰多，面色淡黄而暗，容易困倦。";
            this.Add(item3);

            Item item4 = new Item();
            item4.Name = "湿热体质";
            item4.Value = "指湿热内蕴，以面垢油光、口苦苔黄腻等湿热表现为主要特征的体质状态。";
            this.Add(item4);

            Item item5 = new Item();
            item5.Name = "血瘀体质";
            item5.Value = "指血行不畅，肤色晦暗、舌质紫暗等血瘀表现为主要特征的体质状态。";
            this.Add(item5);

            Item item6 = new Item();
            item6.Name = "特禀体质";
            item6.Value = "指先天失常，以生理缺陷、过敏反应等为主要特征的体质状态。";
            this.Add(item6);

            Item item7 = new Item();
            item7.Name = "气郁体质";
            item7.Value = "指气机郁滞，以神情抑郁、忧虑脆弱等气郁表现为主要特征的体质状态。";
            this.Add(item7);


            // The balanced type is added last. Its page, unlike the others, has no following page
            // in the sequence.
            Item item8 = new Item();
            item8.Name = "平和体质";
            item8.Value = "正常体质，Perfect！";
            this.Add(item8);
        }
    }
}
