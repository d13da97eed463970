/*
 * Scores a questionnaire page in two steps that share the static itemsCount. GetPrimitiveScore
 * sums the ListControl values and counts them, and TransitionScore must be called after it to
 * rescale that sum to a 100-point scale.
 */
using System.Windows.Controls;

namespace TraditionalChineseMedicine.Global
{
    public class Arithmetic
    {
        //条目个数
        private static int itemsCount;

        /// <summary>
        /// 将当前测试的得分的计算结果转换到100分制。
        /// </summary>
        /// <param name="primitiveScore">转换前的得分情况。</param>
        /// <returns>体质得分</returns>
        public static double TransitionScore(double primitiveScore)
        {
            // For example, 7 items summing to 21 give (21 - 7) / 28 * 100 = 50. With no items both
            // sum and divisor are zero, so the double result is NaN.
            return (primitiveScore - itemsCount) / (itemsCount * 4) * 100;
        }


        #region get score from given controls
        /// <summary>
        /// 获取控件组合得分情况。
        /// </summary>
        /// <param name="uiCol">统计项目控件</param>
        /// <returns>得分合计</returns>
        public static double GetPrimitiveScore(UIElementCollection uiCol)
        {
            double score = itemsCount = 0;

            foreach (var item in uiCol)
            {
                var listControl = item as Items.ListControl;

                if (listControl != null)
                {
                    score += listControl.Value;
                    itemsCount++;
                }
            }
            return score;
        }
        #endregion
    }
}
