using System;
using System.Collections.Generic;

namespace VerificadorEmails
{
    /// <summary>
    /// Estimates the time left from the progress samples (0..1) of the last maximumDuration
    /// seconds.
    /// </summary>
    public class ETACalculator
    {
        private int minimumData;
        private double maximumDuration;
        private Queue<KeyValuePair<DateTime, float>> amostras = new Queue<KeyValuePair<DateTime, float>>();
        private KeyValuePair<DateTime, float> ultima;

        public ETACalculator(int minimumData, double maximumDuration)
        {
            this.minimumData = minimumData;
            this.maximumDuration = maximumDuration;
        }

        public void Reset()
        {
            amostras.Clear();
        }

        public void Add(float progress)
        {
            ultima = new KeyValuePair<DateTime, float>(DateTime.UtcNow, progress);
            amostras.Enqueue(ultima);
            while ((ultima.Key - amostras.Peek().Key).TotalSeconds > maximumDuration)
                amostras.Dequeue();
        }

        /// <summary>
        /// True once minimumData samples are kept and the progress rose between the first and the
        /// last of them.
        /// </summary>
        public bool ETAIsAvailable
        {
            get { return amostras.Count >= minimumData && ultima.Value > amostras.Peek().Value; }
        }

        public TimeSpan CompletedIn
        {
            get
            {
                KeyValuePair<DateTime, float> primeira = amostras.Peek();
                double taxa = (ultima.Value - primeira.Value) / (ultima.Key - primeira.Key).TotalSeconds;
                return TimeSpan.FromSeconds((1 - ultima.Value) / taxa);
            }
        }
    }
}
