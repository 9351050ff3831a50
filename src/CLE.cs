/*
 * Converts and prepares numeric data for a polynomial fit, and packs values into 16-bit
 * fixed-point words. Static helpers compute reciprocals scaled by one million, means and sample
 * standard deviations. scale standardizes an array, mil2Amp divides by 1000, and poliFit passes x
 * and y to Math.NET's QR-based polynomial fit at the order given to the constructor.
 */
using System;
using MathNet.Numerics.LinearRegression;
using MathNet.Numerics;

namespace OTProgramTool
{
    class CLE
    {
        /// <summary>
        /// The polynomial order that poliFit uses for this instance.
        /// </summary>
        int Order;
        int[] CCT_K;
        int[] Curren_mA;
        public CLE(int[] cct_K, int[] curren_mA, int order)
        {
            CCT_K = cct_K;
            Curren_mA = curren_mA;
            Order = order;
        }

        public static double[] K2M(int[] k)
        {
            double[] M = new double[k.Length];
            for (int i = 0; i < k.Length; i++)
            {
                // Example: k = 5000 gives 200.0. A zero element yields positive infinity rather
                // than an exception, because the division is done in double.
                M[i] = 1000000.0 / k[i];
            }
            return M;
        }

        public static double mean(int[] x)
        {
            double sum = 0;
            foreach (int element in x)
            {
                sum += element;
            }
            // An empty array gives 0/0, so the mean is NaN.
            sum /= x.Length;
            return sum;
        }

        public static double mean(double[] x)
        {
            double sum = 0;
            foreach (double element in x)
            {
                sum += element;
            }
            sum /= x.Length;
            return sum;
        }

        public static double std(double[] x)
        {
            double mean_x = mean(x);
            double y = 0;
            double tmp;
            foreach (double element in x)
            {
                tmp = element - mean_x;
                y += tmp * tmp;
            }
            // Dividing by n - 1 gives the sample standard deviation. A one-element array yields
            // 0/0, which is NaN.
            y = Math.Sqrt(y / (x.Length - 1));
            return y;
        }

        public static double std(int[] x)
        {
            double mean_x = mean(x);
            double y = 0;
            double tmp;
            foreach (int element in x)
            {
                tmp = element - mean_x;
                y += tmp * tmp;
            }
            y = Math.Sqrt(y / (x.Length - 1));
            return y;
        }

        public double[] scale(double[] x)
        {
            double[] result = new double[x.Length];
            for (int i = 0; i < x.Length; i ++)
            {
                // Each element becomes its distance from the mean in standard deviations. Example:
                // {1, 2, 3} has mean 2 and std 1, giving {-1, 0, 1}.
                result[i] = (x[i] - mean(x)) / std(x);
            }
            return result;
        }

        public double[] mil2Amp(int[] x)
        {
            double[] result = new double[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                result[i] = x[i] / 1000.0;
            }
            return result;
        }

        public static ushort[] sd2q14(double[] x)
        {
            short[] result = new short[x.Length];
            ushort[] Q14 = new ushort[x.Length];

            for (int i = 0; i < x.Length; i++)
            {
                // Multiplies by 2^14 = 16384 and truncates toward zero, so 0.5 gives 8192. The
                // short range covers -2 up to just under 2.
                result[i] = (short)(x[i] * (1<<14));
                if (result[i] < 0)
                {
                    // Adding 65536 to a negative value gives its two's-complement bit pattern.
                    // Example: -0.5 gives -8192, then 57344.
                    Q14[i] = (ushort)(65535 + result[i] + 1);
                }
                else
                {
                    Q14[i] = (ushort)result[i];
                }
            }
            return Q14;
        }
        public static ushort sd2q14(double x)
        {
            short result = (short)(x * (1 << 14));
            ushort Q14;
            if (result < 0)
            {
                Q14 = (ushort)(65535 + result + 1);
            }
            else
            {
                Q14 = (ushort)result;
            }
            return Q14;
        }

        public static ushort[] ud2q6(double[] x)
        {
            ushort[] Q6 = new ushort[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                // Unsigned Q6 multiplies by 64 and truncates toward zero, so 1.5 gives 96.
                Q6[i] = (ushort)(x[i] * (1 << 6));
            }
            return Q6;
        }
        public static ushort ud2q6(double x)
        {
            return (ushort) (x * (1 << 6));
        }

        public double[] poliFit(double[] x, double[] y)
        {
            // Returns Order + 1 coefficients, lowest power first, solved by QR decomposition.
            return Fit.Polynomial(x, y, Order, DirectRegressionMethod.QR);
        }
    }
}
