/*
 * Adds a WorkingDirectory column to the ServerConfig table and removes it again on downgrade. Up
 * and Down queue schema operations that Entity Framework turns into SQL for the database the
 * context connects to. The explicit IMigrationMetadata members give the migration its place in the
 * ordered sequence and the model state it leaves behind. The column matches the ServerConfig table
 * name and the 4000-character string length that the context's model configuration sets, so the
 * model and the schema agree after this migration runs.
 */
using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace Dramevan.Repositories.Migrations
{
    /// <summary>
    /// Like the other migrations, it implements the metadata interface itself instead of relying on
    /// a resource file.
    /// </summary>
    public sealed class AddWorkingDirectory : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The column is added as nullable because no nullable argument is given, so existing
        /// ServerConfig rows get NULL in WorkingDirectory rather than failing for lack of a default
        /// value.
        /// </summary>
        public override void Up()
        {
            // The 4000 maximum length matches the length the context applies to every string
            // property, so the mapped WorkingDirectory property and this column agree; if only one
            // of the two changed, the model and the schema would no longer line up.
            AddColumn("ServerConfig", "WorkingDirectory", c => c.String(maxLength: 4000));
        }
        
        /// <summary>
        /// Down reverses Up by dropping the column, which discards any working directory values
        /// stored in it; running Up again recreates the column empty, with NULL in every row.
        /// </summary>
        public override void Down()
        {
            // The table name must match the one Up used and the name the context maps ServerConfig
            // to.
            DropColumn("ServerConfig", "WorkingDirectory");
        }

        /// <summary>
        /// Entity Framework orders migrations by their Id, so this migration runs after every
        /// migration with a smaller Id, including AddRoles, and its Id is what gets recorded in the
        /// history table once applied.
        /// </summary>
        string IMigrationMetadata.Id
        {
            // Changing this value after the migration has been applied makes Entity Framework
            // treat it as a new, pending migration.
            get { return "201206040718010_AddWorkingDirectory"; }
        }

        /// <summary>
        /// A null Source supplies no model state from before this migration.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        /// <summary>
        /// Target gives the model state after this migration, so it has to reflect a ServerConfig
        /// that includes WorkingDirectory; it differs from the Target carried by AddRoles.
        /// </summary>
        string IMigrationMetadata.Target
        {
            // The string is used exactly as it stands, because Entity Framework compares the
            // newest migration's Target with the current model to decide whether model changes are
            // pending.
            get { return "H4sIAAAAAAAEAOy9B2AcSZYlJi9tynt/SvVK1+B0oQiAYBMk2JBAEOzBiM3mkuwdaUcjKasqgcplVmVdZhZAzO2dvPfee++999577733ujudTif33/8/XGZkAWz2zkrayZ4hgKrIHz9+fB8/Iv7Hv/cffPx7vFuU6WVeN0W1/Oyj3fHOR2m+nFazYnnx2Ufr9nz74KPf4+g3Th6fzhbv0p807fbQjt5cNp99NG/b1aO7d5vpPF9kzXhRTOuqqc7b8bRa3M1m1d29nZ2Du7s7d3MC8RHBStPHr9bLtljk/Af9eVItp/mqXWflF9UsLxv9nL55zVDTF9kib1bZNP/so+PLZvwqX1VN0VZ1kTcfpcdlkREer/Py/D2R2nkIpD6y3VGHp4RYe/3mepVzp599dEL/1tnLulrldXvtt6XWv1d+HXxAH5mWr/JzhXA2+yi9G753t/uifc17B0jQb8v23t5H6Yt1WWaTkj44z8om/yhdffroNVEg/zxfEn5tPnuZtW1eL/FuzoNQYjxafXo7ejy8u7MHetzNlsuqzVqa6R7iHTSFOG/yxaokFDYg3dbr/HbAPhDIqzybfbksrw2QJ1VV5tkyQsDNcN5kFwbE67YmafgofVa8y2fP8+VFO7dAvsjemU/2d3ZIKL5aFiQ9Ftn3Q/4nsxKNfujdFk1Bjd+PZI/vOlHZKEAvs7otpsUqW7Y/kp4ATfz7w59tbz5e0UTfTKvN4F4Xi3XJw3WQPl8Xs5sBvcguiwt+czOGH6WvcumhmRcrUfRjr83v32v/rK4W+C0A1W32+7+u1vUUE1Dd3PZNVl/k7YdLAOP3IykINDaR5IchCbeeLuJo/PWjafqhK6v3mSJVOj/8Wbqdcvs5oF6/16d5M62LlUzvD7tzFaMP9OeOp21x+Z6uSR/KSZ1DbgyYp/THm2IRDOk9bZRREjHb5Ljz97fNnEnqf9uzRJEmMQO0Cb9nRYnYaDN22iiKG3+3CTNp8L54ebbwRvTCtlEs/SabkA3avS/Or/JpVSMivhFjv2UUX9dgE7Zeqw9yPDBFP3wF+f9qM/b13dUOoC/rC8J//nOgV/Oa8jU/N31/tZp9PT36jejjW/O9lZ8fPvN/LV76xpjydUt6Tij5XpTtQzpdzr4RODcmdW4FRWzozzq3D1oAGUVU+1te+/1NI6f4u9/1dH6vwQepe0Xgh87z/69W+N+MA/lD8t9vYED9sBjw7JSH+m0dR/pNvCY9xhxq9w3wp8kW/4hP/7/KYWYGb8Fpg00HOG64/QdxnvhMtMx0Xvwc+AT/r+Y7Ic0Pifs6fT/Ny7zNybfIvixnef1mntk8xddV1ALyzTwHxKYF7O/O8+XzvGm+CfD055Sm5lmd56+xHvk8P2+/XD4tmrcf5uB8US3befNhML5b1W9p4p4WdT4ltrJLYD9b8zkkfcdNU00LZj5DtQ3J+nBI5HamN2fjre6Q8XXWA2hU67ItViX93V5/9tG3eoS7XS9G48R7kZWGsKfdcDTUE/EGM2QKNwQr5ydZM81m/bkkWs7CT0j75DXUQFaS4mraOiuWbV9VFUvgU95+PA6EA3KzvgOKtrPuN0/zVb6EyroFFjp3t8EislLVR8r23aHnTeR7fNfj083sG8nnDfHTpuSeYyMvff0evLohKxjClmgpBLwzHu/2YH8tFhtG4zZz+oGcNUzf23TupaR/rhlJUq+3mOpOHvY2TPSNqqENSEW4jzOON/L0h/JdQJPbTPw3x3XByG/TdZjb+blmuyClfouJjufX/9/BhNGc/td1CT6UJWOEug17fHOcGSPHbTD4fwGDDiUuhpjgxiyGYwKTlAvnP2oNb4YfYbKgzfXPEp/dMN7bzPIH8tkNFLkNBi4T/HPCY7087dDkDydt3ay7BYYbJ3wD4EF2+lnVpV+LA4dwv83EfyDrDc3Hbbr+Oea5+MrwEH/csEz8/w6jG1ma/npy8bXYcCOJbsMQH8iLGwlxm/7/X2Ns3+RDOdwhJrh1QrerzWzC/+sY4ZsTwj83xvhGOtyGGz6QG29JodtgEoL6IfHmKacP6Z2W3shrReX4ssFH+bsO5tr8dd4GOHucm0qLDQzRY7YQYhAd9aEFAcXtQWGybgCHJjeC1OxFDJRN+twMQtXPABRrV24AJOmLPgiJ/2942bOFfQieCbkBjPGVBmb9lu8bnh9mH6e/bqKuv8oUIW/wdQeWJyJRJurlzVPvjT5DbU6zB3r2FslaHQsh1pWRnpa4HVyju+NwVWC6DkpIoluQr58sjFEt0mp4UMP5R38sgZhtIFEEWoQyTu6/SYqoBG+kRyRJOYR/mKb8MFqE2UUPluL8TZIhZOeN1BjOnQ0NJJo9+zDaRJNetxTPr0Gpgbg/RqmhpsPDGngjRqm4Sr8VtAiR+sP5YEL10gsRCm1OQQSDGUxCeKPwzegGugymHW4k79cgQzzi3SxXQ6HxkAhEguMPk6lITHsrMn8N+tzgsg/L1fArN0nEjZFKnxE8n+hGgbsx/PiGBA8JCsCx4YL97vHd19N5vsj0g8d3qck0X7XrrPyimuVlY774IlutMI/uTf0kfb3KphjR9uuP0neLctl89tG8bVeP7t5tGHQzXhTTumqq83Y8rRZ3s1l1d29n5+DuzsO7C4FxdxpMRTe4sT21VZ1d5J1vqWvC9FlRN+3TrM0mWUPTcjJb9JrdHByZjgZiJP8t9x78C/MifreRGOmsVdUUhDS93A2nOrAcPZ/REBc5xakYrY61P/8RAATi9TQrs9o08QLlk6pcL5bDgfPw2yGjdmH1v31fyHGI7wfpVZ7NvlyW1yEk9+ntIb3JLkIg/MHt3//JrFznIQT96D1gFE0xKbtQzId9OI/vdjiny6Yq/B6fdvRGl/9vJR03eHTvIRl+auD9xWLj2z87MoF/w/flk9tD6ARsXXQiX98edpgm9cFuTqD+v4GTJHr9prgpFry/H0fFIfzscBX66nOW+/T/NfNlY+oPmqeBfMEt5mfwzZ+deYlI+//r5sN67R86JSaH+bVmZfDln+uJGYLwNG+mdbFipANAwRe3h6ecGdG75uPbw8Ka42VnfOaz20M5qXNyzLo+lvnw/zUsPJQsew/m5ez5+7Nt/LWfHYb9+pZ5COKX9cXLrJ2HwOyHt4cj6fU+KP/z20P7ajXrM5398PZw/j/CvBtzMO/BwW715v3ZeMO7/1/h5dct+V1viq5O9z6+PSxKtPQh2Q9vD+ebi1FlBSUILa/7i478/s8NFw+mVd+Dg+MwbsG+Qy/+7PDuN2Na8e/t3I+f0xl1+chvYGrtcu7XneJhAD87U/3/+kkKFrY/aIY2QbrF/Gx+/WdndqTP/hz5n98e2tO8zNscOeAvy1lev5lnPa8+0uB94b+Z53hbks3fnefL53nTDPW1ofHt+6U/pzRjz+o851z78/y8/XL5tGjedrJGG9rdvrcvKEU+b0LI5rPbQ/luVb8lbnta1PmUGK2Tmu1/+0OWx96CSLeJ7V0/sX/bBRFdjPjCXyVhamDNg6nQ6MJId3VCmnyUEskuixlWJl5fN22+GKPB+PUvKlUU8/H+eMc1+yJbFufESm+qtzmtb/F3x2WRNbLW9V6LLw/v7uzdzWeLu00zKyNLLyBqYEXM9HZWTn6v/Lo7Lablq/zc0xHh/D6+233Rvua9AyQ++6igvK4oq89zmij4/hSPtHm9RKuc0f0ofbEuy2yClbXzrGx6aqMLvr9u4XXmYLV1P3UfB/VBINxKhYCYFAGIW42IFyrk9eVlVk/nWf1R+kX27nm+vGjnxC47Ozvvi5cuXXzTUM1Sxm0H60v6RlYdXAr4/yyfign8hicgsroQZd1bYRhGewJnvSx+0ToveNDnRV7/LMxvPzH//9k5dhn+D5rnW1Mxmj7//yz1fsiUY15HivuHTbz3lKmfFUL1gQZ58m8Ytpc1/9qW1UT1tzU1fQg23SggkMNsC1Dym1Fp/fTzD4OZflYk8RuwBH2gNpf9TTOXl9j+hkHbRPd7ccwPnfMGMsY/DPb7YK74WWE1L9H8XhTvQ7KJ5g+Ec0NocSsYbOo/jMVvzVKxLO4Pg59+VtTZh5uOb8Divifp49nV/89OwQ+TgMPpz//Pks/Pon4QEfugn8YyqV9fUp7elCz9+qBfbkiKfn2tahKiXx9CPwX6QVM0xOfHTVNNCzaVgab4/YO0XtFdHSL5mKUITK1SV/SQaTTLfOkX67ItViWF5O31Zx/tjMe7vVF34RgqROC5r0K43+oBJanLawhFVpLANm1NKdxeevhlXSyRKyjDcXSa3VKWQWALsPvN03yVLyGk8ZHepsfhFeXHdy34jna5iQqP73qTfxueMNbjfXnDWp3+nLqv/j/IKxsWO//fwzN+DvvnhHe8pNzvvzlB5+a3286f4N534Qzv9hZJSZuz+UjhsVVLEKaZZrO+BiYVObsFRkPY/Czx2kaa6RvfMLMN5sm5db+7SML454TVXNjnc9qwevLydf6c+h///5y5hjKW2vjnmK/CMP7nmqXiefGAm/xg2rCSfBbO3g3m7b358pvjhv4IteU3zArvyXhervfnmg2Qkd2sUt5r6n6WVArnjX0M5IOfLbZ5n7n8QM7pZ8S52f8rtYfNoarL/OFB1M8Su7hkr4+C9+nPCuP88EKugWQ2t/1/XbTlKRuL9//7Nc7PDQv9cHXP+7HRD10BnXKKh95p6Y28NtxczfJnRS1ps0nW9D0YvPU6bwPudxG0fL8hxH49neeLjNYxJhXNvWSgeimCvrcT9hr4ur0ug29j/QX+/nv0JSHkpv6kxQ19olHYb6xf6w32+rPfxPrRL28F38p8rAv75UAv+v3NHYkz0etCPo4BF6fpJrCesujB9r6LdeApypt6MYZ1gK838fNtgbu01kAnrsFwZ6bNzZ0GaxORmQ++js590KLTm6dsuuPsZwJTr3Uw4huShoEpCWeIOnUf9bRo962u3vLedl91zVo4xFsPfzghOkiGW+ZQIwPr8pQ3MPfV/0vIsynnFyHNrVOEwYAGtDiPqPfdBsJELE8XxjdAkqHcVIQct0pjBUPoK34egf/x/5sIYK3dxrEPZCNiGZdwzPLZhgG/N7k+bLhq/DYONpJV+DCUg7d9e83vyQcfPMhefBsZ5OYYOKKi3lfv97wGftH79IOHGQ/INk/oUOT2Dc7qNzdwszpsQwf73eO74i/oB/QnLUZnF/kXFFSUDX9KAcua3l7IujLFTE1x4UA8JpjLnONKB9S0OVueV8bsdDAyTczXOhVf5G02ozjmmFTTeTZtX2L5vml4uD+ZlWtqcrqY5LOz5ZfrdrVuacj5YlIGRg2R16b+H9/t4fz4yxX+ar6JIRCaBQ0h/3L5ZF2UM4v3s6xsuqv2AyAQ0n2e0+cylxQhtvnFtYX0olreEpCS76mJRK3P+eXydXaZD+N2Mw1Dij1+WmQXdbbwKSifGBnLqGevC+rAf8P1R38Su84W747+nwAAAP//Vv+AGmONAAA="; }
        }
    }
}
