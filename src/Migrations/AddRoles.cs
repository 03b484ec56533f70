/*
 * Sets up two membership roles through the ASP.NET role and membership providers and makes every
 * user that exists when the migration runs an Administrator. Up and Down call the provider APIs
 * directly instead of queuing schema operations, so their effects happen while the migration
 * executes. The explicit IMigrationMetadata members give Entity Framework the migration's identity
 * and model state, so this class takes part in the migration sequence even though it changes no
 * tables.
 */
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace Dramevan.Repositories.Migrations
{
    /// <summary>
    /// Sealed, and implements the metadata interface itself instead of relying on a resource file.
    /// </summary>
    public sealed class AddRoles : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Up adds no schema operations of its own; all work goes through System.Web.Security. The
        /// role and membership providers come from the host's configuration, so the host must
        /// configure them for this to run.
        /// </summary>
        public override void Up()
        {
            // Both roles are created before any user is assigned, because AddUserToRole needs the
            // Administrator role to exist already.
            System.Web.Security.Roles.CreateRole("Administrator");
            System.Web.Security.Roles.CreateRole("User");

            // totalRecords is filled by GetAllUsers but never read afterwards.
            int totalRecords;
            // Page index 0 with a page size of int.MaxValue asks for every user in a single page.
            // For example, with 3 existing users the loop runs 3 times.
            var users = System.Web.Security.Membership.GetAllUsers(0, int.MaxValue, out totalRecords);
            // Only users present at this moment are promoted; anyone registered later gets no role
            // from this migration. With no users the loop does nothing and only the roles are
            // created.
            foreach (System.Web.Security.MembershipUser user in users)
            {
                System.Web.Security.Roles.AddUserToRole(user.UserName, "Administrator");
            }

        }

        /// <summary>
        /// Down removes both roles but does not undo the user assignments one by one; deleting a
        /// role takes its assignments with it.
        /// </summary>
        public override void Down()
        {
            // Passing false for throwOnPopulatedRole lets the role be deleted even though Up put
            // users in it.
            System.Web.Security.Roles.DeleteRole("Administrator", false);
            System.Web.Security.Roles.DeleteRole("User", false);
        }

        /// <summary>
        /// Entity Framework orders migrations by their Id and records applied Ids in its history
        /// table, so changing this value makes the migration look unapplied.
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201203191154505_AddRoles"; }
        }

        /// <summary>
        /// A null Source supplies no model state from before this migration.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        /// <summary>
        /// Target is the model state after this migration, given as a fixed string. Entity
        /// Framework compares the latest migration's Target with the current model to decide
        /// whether model changes are pending, so the string is used exactly as it stands.
        /// </summary>
        string IMigrationMetadata.Target
        {
            get { return "H4sIAAAAAAAEAOy9B2AcSZYlJi9tynt/SvVK1+B0oQiAYBMk2JBAEOzBiM3mkuwdaUcjKasqgcplVmVdZhZAzO2dvPfee++999577733ujudTif33/8/XGZkAWz2zkrayZ4hgKrIHz9+fB8/Iv7Hv/cffPx7vFuU6WVeN0W1/Oyj3fHOR2m+nFazYnnx2Ufr9nz74KPf4+g3Th6fzhbv0p807fbQjt5cNp99NG/b1aO7d5vpPF9kzXhRTOuqqc7b8bRa3M1m1d29nZ2Du7s7d3MC8RHBStPHr9bLtljk/Af9eVItp/mqXWflF9UsLxv9nL55zVDTF9kib1bZNP/so+PLZvwqX1VN0VZ1kTcfpcdlkREer/Py/D2R2nkIpD6y3VGHp4RYe/3mepVzp599dEL/1tnLulrldXvtt6XWv1d+HXxAH5mWr/JzhXA2+yi9G753t/uifc17B0jQb8v23t5H6Yt1WWaTkj44z8om/yhdffroNVEg/zxfEn5tPnuZtW1eL/FuzoNQYjxafXo7ejy8u7MHetzNlsuqzVqa6R7iHTSFOG/yxaokFDYg3dbr/HbAPhDIqzybfbksrw2QJ1VV5tkyQsDNcN5kFwbE67YmafgofVa8y2fP8+VFO7dAvsjemU/2d3ZIKL5aFiQ9Ftn3Q/4nsxKNfujdFk1Bjd+PZI/vOlHZKEAvs7otpsUqW7Y/kp4ATfz7w59tbz5e0UTfTKvN4F4Xi3XJw3WQPl8Xs5sBvcguiwt+czOGH6WvcumhmRcrUfRjr83v32v/rK4W+C0A1W32+7+u1vUUE1Dd3PZNVl/k7YdLAOP3IykINDaR5IchCbeeLuJo/PWjafqhK6v3mSJVOj/8Wbqdcvs5oF6/16d5M62LlUzvD7tzFaMP9OeOp21x+Z6uSR/KSZ1DbgyYp/THm2IRDOk9bZRREjHb5Ljz97fNnEnqf9uzRJEmMQO0Cb9nRYnYaDN22iiKG3+3CTNp8L54ebbwRvTCtlEs/SabkA3avS/Or/JpVSMivhFjv2UUX9dgE7Zeqw9yPDBFP3wF+f9qM/b13dUOoC/rC8J//nOgV/Oa8jU/N31/tZp9PT36jejjW/O9lZ8fPvN/LV76xpjydUt6Tij5XpTtQzpdzr4RODcmdW4FRWzozzq3D1oAGUVU+1te+/1NI6f4u9/1dH6vwQepe0Xgh87z/69W+N+MA/lD8t9vYED9sBjw7JSH+m0dR/pNvCY9xhxq9w3wp8kW/4hP/7/KYWYGb8Fpg00HOG64/QdxnvhMtMx0Xvwc+AT/r+Y7Ic0Pifs6fT/Ny7zNybfIvixnef1mntk8xddV1ALyzTwHxKYF7O/O8+XzvGm+CfD055Sm5lmd56+xHvk8P2+/XD4tmrcf5uB8US3befM+MIZ4/7hpqmnBU29w3pAqD5Eipy+9ORduJVe4pZONJx5Zl22xKunv9vqzj77VG/rtejHyHu9F8vxhT7vhaKgnmhlmhxROANatT7Jmms36s0G0nIWfkOznNYQwK0ltNG2dFcu2ryiKJfApbz+eDohbahugaDvrfvM0X+VLKIxbYKFzJyA2YxFZJ+ojZfvu0PMm8j2+6/HpZvaNZNOG+GlTas2xkZc8fg9e3ZCTC2FLrBIC3hmPd3uwvxaLDaNxmzn9QM4apu9tOvcSwj/XjCSJz1tMdScLehsm+kbV0AakItzH+b4befpD+S6gyW0m/pvjumDkt+k6zKz8XLNdkNC+xUTHs9v/72DCaEb967oEH8qSMULdhj2+Oc6MkeM2GPy/gEGH0gZDTHBjDsExgUmJhfMftYY3w48wWdDm+meJz24Y721m+QP57AaK3AYDl4f9OeGxXpZ0aPKHU6Zu1l16/8YJ3wB4kJ1+VnXp1+LAIdxvM/EfyHpD83Gbrn+OeS6+LjvEHzcs0v6/w+hGFoa/nlx8LTbcSKLbMMQH8uJGQtym///XGNvhDOoQE9w6ndrVZjbd3jXCtzHCN6djf26M8Y10uA03fCA33pJCt8EkBPVD4s1TTh/SOy29kdeKyvFlg4/ydx3MtfnrvA1w9jg3lRYbGKLHbCHEIDrqQwsCituDwmTdAA5NbgSp2YsYKJv0uRmEqp8BKNau3ABI0hd9EBL/3/CyZwv7EDwTcgMY4ysNzPot3zc8P8w+Tn/dRF1/jSdC3uDrDixPRKJM1Mubp94bfYbanGYP9OwtkrU6FkKsKyM9LXE7uEZ3x+GqwHQdlJBEtyBfP1kYo1qk1fCghvOP/lgCMdtAogi0CGWc3H+TFFEJ3kiPSJJyCP8wTflhtAizix4sxfmbJEPIzhupMZw7GxpINHv2YbSJJr1uKZ5fg1IDcX+MUkNNh4c18EaMUnGVfitoESL1h/PBhOqlFyIU2pyCCAYzmITwRuGb0Q10GUw73Ejer0GGeMS7Wa6GQuMhEYgExx8mU5GY9lZk/hr0ucFlH5arW8ZrEYm4MVLpM4LnE90ocDeGH9+Q4CFBATg2XLDfPb77ejrPF5l+8PguNZnmq3adlV9Us7xszBdfZKsV5tG9qZ+kr1fZFCPafv1R+m5RLpvPPpq37erR3bsNg27Gi2JaV0113o6n1eJuNqvu7u3sHNzdeXh3ITDuToOp6AY3tqe2qrOLvPMtdU2YPivqpn2atdkka2haTmaLXrObgyPT0UCM1J9O46WaF/G7jcRIZ62qpiCk6eVuONWB5ej5jIa4yClOxWh1rP35v/7oqAuAQLyeZmVWmyZeoHxSlevFcjhwHn47ZNQurP637ws5DvH9IL3Ks9mXy/I6hOQ+vT2kN9lFCIQ/uP37P5mV6zyEoB+9B4yiKSZlF4r5sA/n8d0O53TZVIXf49OO3ujy/62k4waP7j0kw08NvL9YbHz7Z0cm8G/4vnxyewidgK2LTuTr28MO06Q+2M0J1P83cJJEr98UN8WC9/fjqDiEnx2uQl99znKf/r9mvmxM/UHzNJAvuMX8DL75szMvt5f2H+J8dObDeu0fOiUmh/m1ZmXw5Z/riRmC8DRvpnWxYqQDQMEXt4ennBnRu+bj28PCmuNlZ3zms9tDOalzcsy6Ppb58P81LDyULHsP5uXs+fuzbfy1nx2G/fqWeQjil/XFy6ydh8Dsh7eHI+n1Pij/89tD+2o16zOd/fD2cP4/wrwbczDvwcFu9eb92XjDu/9f4eXXLfldb4quTvc+vj0sSrT0IdkPbw/nm4tRZQUlCC2v+4uO/P7PDRcPplXfg4PjMG7BvkMv/uzw7jdjWvHv7dyPn9MZdfnIb2Bq7XLu153iYQA/O1P9//pJCha2P2iGNkG6xfxsfv1nZ3akz/4c+Z/fHtrTvMzbHDngL8tZXr+ZZz2vPtLgfeG/med4W5LN353ny+d50wz1taHx7fulP6c0Y8/qPOdc+/P8vP1y+bRo3oZdbmp3+96+oBT5vAkhm89+yFLTW7boNrG96yf2b7tsoUsGX/hrGTxyrEzwiBtdvuiuIUiTj1Iiz2Uxw/rB6+umzRdjNBi//kWlCkw+3h/vuGZfZMvinCb8TfU2p1Uo/u64LLJGVqTea4nk4d2dvbv5bHG3aWZlZIEERA10vZnKzvrG75Vfd6fFtHyVn3uSHM7v47vdF+1r3jtA4rOPCsq+ikr5PKeJgodOUUOb10u0yhndj9IX67LMJlj/Os/KpifcXfD91QWvMwerrfsJ9jioDwLh1hMExKQIQNxqRLycIK8vL7N6Os/qj9IvsnfP8+VFOyd22dnZeV+8dIHhm4ZqFhxuO1hf0jey6mDC/v+zfCqG6huegMgaQJR1b4VhGJMJnPWy+EXrvOBBnxd5/bMwv/30+f9n59jl4T9onm9NxWiS+/+z1PshUy6aiP5hEO89ZeprEwpQb69Kgmz2B01CVLMA4gdZVhN739bU9CHYpKCAQKaxLcBy34xK6yeJfxjM9LMiid+AJegDtRnnb5q5vPTzNwzapqPfi2N+6Jw3kNf9YbDfB3PFzwqreeng96J4H5JNB38gnBtCi1vBYFP/YSx+a5aK5Vp/GPz0s6LOPtx0/DBdk0050P/PTsEPk4DDScr/z5LPz3V+EBH7oJ/G8p1fX1Ke3pTS/PqgX25IXX59rWrSlreFMMSGx01TTQu2ZIEg//5B1q3oLrEQ+85SxI1W5yomSASatbL0i3XZFquSIub2+rOPdsbj3d6wunDMMCPw3Fch3G/1gJJQ5DV4NitJnpq2pgxrL3v7si6WCOXLcBydZrcUNRDYAux+8zRf5UvIUHykt+lxeFn28V0LviP8N1Hh8V1v8m/DE0a5vy9vWKPQn1P31f8HeWXDiuH/e3jGTzH/nPCOlzP7/Tfnz9z8dtv5E9z7Lpzh3d5KIylb1u4pHKpqCcI002zWV7GkIme3wGgIm58lXttIM33jG2a2wTQ2t+53F8nn/pywmovKfE4bVk9eOs2fU//j/58z11BCURv/HPNVGGX/XLNUPG0dcJMf6xpWks/C2bvBvL03X35z3NAfobb8hlnhPRnPS8X+XLMBEqb/71cpnNb1MZAPfrbY5n3mcjPn3Mg5/YT1QD//L9AeNsWpLvOHB1E/S+zicrE+Ct6nPyuM88MLuQZyzdz2/3XRlqdsLN7/79c4Pzcs9MPVPe/HRj90BXTKKR56p6U38tpwczXLnxW1ZLUmWdP3YPDW67wNuN9F0PL9hhD79XSeLzJaZphUNPeSguqlCPreTthr4Ov2ugy+jfUX+Pvv0ZeEkJv6kxY39IlGN/drvcFef/abWD/65a3gW5mPdWG/HOhFv7+5I3Emel3IxzHg4jTdBNaKVwS2912sA09R3tSLMawDfL2Jn28L3KW1BjpxDYY7M21u7jRYOojMfPB1dO6DFp3ePGXTHWc/E5h6rYMR35A0DExJOEPUqfuop0W7b3X1lve2+6pr1sIh3nr4wwnRQTLcMocaGViXp7yBua/+X0KeTTm/CGlunSIMBjSgxXlEve82ECZiebowvgGSDOWmIuS4VRorGEJf8fMI/I//30QAa+02jn0gGxHLuIRjls82DPi9yfVhw1Xjt3GwkazCh6EcvO3ba35PPvjgQfbi28ggN8fAERX1vnq/5zXwi96nHzzMeEC2eUKHIrdvcFa/uYGb1WEbOtjvHt8Vf0E/oD/bqs4u8i8oqCgb/pQCljW9vZB1ZYqZmuLCgXhMMJc5x5UOqGlztjyvjNnpYGSamK91Kr7I22xGccwxqabzbNq+xOp60/BwfzIr19TkdDHJZ2fLL9ftat3SkPPFpAyMGiKvTf0/vtvD+fGXK/zVfBNDIDQLGkL+5fLJuihnFu9nkVX7ARAI6T7P6XOZS4oQ2/zi2kJ6US1vCUjJ99REotbn/HL5OrvMh3G7mYYhxR4/LbKLOlv4FJRPjIxl1LPXBXXgv+H6oz+JXWeLd0f/TwAAAP//FvRTriaMAAA="; }
        }
    }
}
