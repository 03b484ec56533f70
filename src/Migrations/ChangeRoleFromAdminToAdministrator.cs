/*
 * Renames the "Admin" role to "Administrator" by moving each member across through the ASP.NET
 * Roles and Membership providers, not through schema operations. Up first checks whether
 * "Administrator" already exists and, if it does, does nothing. Otherwise it creates the role,
 * loads all users in one page, moves each member of "Admin" into "Administrator", and deletes
 * "Admin" once it is empty. Down is not overridden, so this class itself offers no way back to
 * "Admin".
 */
namespace Dramevan.Repositories.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Web.Security;

    /// <summary>
    /// The work runs against whatever Roles and Membership providers the application has configured
    /// when the migration executes, not against the migration's own database operations.
    /// </summary>
    public sealed class ChangeRoleFromAdminToAdministrator : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// For example, a user in "Admin" and "Editor" ends up in "Administrator" and "Editor",
        /// while a user who is only in "Editor" is left untouched.
        /// </summary>
        public override void Up()
        {
            // Makes a rerun a no-op. A side effect is that if "Administrator" already exists, no
            // members of "Admin" are moved and "Admin" is not deleted.
            if (Roles.RoleExists("Administrator")) return;
            
            // The role has to exist before the loop adds users to it.
            Roles.CreateRole("Administrator");
            // Required by the out parameter of GetAllUsers below.
            int totalCount;
            // Reads every user as one page; totalCount receives the full number of users but is
            // not used afterwards.
            var users = Membership.GetAllUsers(0, int.MaxValue, out totalCount);
            // Each user costs one role check, and members of "Admin" cost two more provider calls.
            foreach(MembershipUser user in users)
            {
                // Users outside "Admin" are skipped, so their roles do not change.
                if (Roles.IsUserInRole(user.UserName, "Admin"))
                {
                    // The new role is added before the old one is removed, so no user is ever left
                    // without either role partway through.
                    Roles.AddUserToRole(user.UserName, "Administrator");
                    // Emptying "Admin" here lets the later DeleteRole call succeed, because
                    // Roles.DeleteRole with only a name throws while the role still has members.
                    Roles.RemoveUserFromRole(user.UserName, "Admin");
                }
            }
            // Runs only after every user has been checked, by which point "Admin" should have no
            // members left.
            Roles.DeleteRole("Admin");
        }

        /// <summary>
        /// Entity Framework orders migrations by this Id. "201207031345581_..." sorts after
        /// "201206261314403_...", so this runs after AddedInstructorsToSimulation.
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201207031345581_ChangeRoleFromAdminToAdministrator"; }
        }

        /// <summary>
        /// Returns null, so no source model string is supplied.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        /// <summary>
        /// Entity Framework reads this value as the stored model for this migration. Because this
        /// migration changes no tables, the model it describes is not altered by Up.
        /// </summary>
        string IMigrationMetadata.Target
        {
            get { return "H4sIAAAAAAAEAOy9B2AcSZYlJi9tynt/SvVK1+B0oQiAYBMk2JBAEOzBiM3mkuwdaUcjKasqgcplVmVdZhZAzO2dvPfee++999577733ujudTif33/8/XGZkAWz2zkrayZ4hgKrIHz9+fB8/Iv7Hv/cffPx7vFuU6WVeN0W1/Oyj3fHOR2m+nFazYnnx2Ufr9nz74KPf4+g3Th6fzhbv0p807fbQjt5cNp99NG/b1aO7d5vpPF9kzXhRTOuqqc7b8bRa3M1m1d29nZ2Du7s7d3MC8RHBStPHr9bLtljk/Af9eVItp/mqXWflF9UsLxv9nL55zVDTF9kib1bZNP/so+PLZvwqX1VN0VZ1kTcfpcdlkREer/Py/D2R2nkIpD6y3VGHp4RYe/3mepVzp599dEL/1tnLulrldXvtt6XWv1d+HXxAH5mWr/JzhXA2+yi9G753t/uifc17B0jQb8v23t5H6Yt1WWaTkj44z8om/yhdffroNVEg/zxfEn5tPnuZtW1eL/FuzoNQYjxafXo7ejy8u7MHetzNlsuqzVqa6R7iHTSFOG/yxaokFDYg3dbr/HbAPhDIqzybfbksrw2QJ1VV5tkyQsDNcN5kFwbE67YmafgofVa8y2fP8+VFO7dAvsjemU/2d3ZIKL5aFiQ9Ftn3Q/4nsxKNfujdFk1Bjd+PZI/vOlHZKEAvs7otpsUqW7Y/kp4ATfz7w59tbz5e0UTfTKvN4F4Xi3XJw3WQPl8Xs5sBvcguiwt+czOGH6WvcumhmRcrUfRjr83v32v/rK4W+C0A1W32+7+u1vUUE1Dd3PZNVl/k7YdLAOP3IykINDaR5IchCbeeLsfRP/yZup3k/L9CjzzNm2ldrGSKf9id0xyhy5+bkR9P2+LyPc1lH8pJnUPkDJin9MebYhEg855681lRwh+OaEvH0r+/NnIqsvtdTy/2GsSU4S31+Y3ohW2jWPpNNiEbtHtfnM+WDbHClLTjjSgHTaMYey02Iew3e198X+XTqkbUdiO6fssotq7BJmS9Vh9kHMFSP3w9+/9qi/j1XaoOoC/rC8J//sPXkK/zmnIKPzd9f7WafT29+o3o51vzvRP2H3H/D92bufUsWS33w5+kryXx35jqeN2S9RR+fy/+70M6Xc5ugnMbsb4xO3QrZPDuzzZz9XuFIjxezmDqlj8E7k43+AlCxqiPYHn99zeNnHvQ/a7nGfQafJBToAj80GXu/9WK8ZsJO3z1+nPHgPphMRCvKA/12zqOHGjSY8yhdt8Af5q894/49P+rHGZm8BacNth0gOOG238Q54lnTQtm58XPgU/y/2q+E9L8kLiv0/fTvMzbnHyb7Mtyltdv5plNin1dRS0g38xzQGxawP7uPF8+z5vmmwBPf05pap7Vef4aK6vP8/P2y+XTonn7YR7WF9WynTcfBuO7Vf2WJu5pUecIkOxi3s/WfA5J33HTVNOCmc96coNrBB1pJLc3vXldweoOGV9nZYNGtS7bYlXS3+31Zx99q0e42/ViNE6nl2DNJOxpNxwN9US8wQyZwg2pllBzzTSb9eeSaDkLPyHtk9dQA1lJiovC3qxYtn1VVSyBT3n78XRA3FLfAUXbWfebp/kqX0Jl3QILnbvbYBFZc+sjZfvu0PMm8j2+6/HpZvbt5YGHuGk4KewY1Vsn+dnkng1IRfia04k3is3X4sghmtyGAT6QDYdGfpuuw5TAzzXbBfn9W0x0PNn//w4mjC4wfF1N/qEsGSPUbdjjm+PMGDlug8H/uxjUX825BQ9El3Zuw5474/HuBnN+w7KQ14WXSN7MZO9Bj6H4ewjbG4Nxh67JLb0XNW4K4nvwDZf9LMndDeO9Ddd/oNzdQJHbYCDv/pzJXC/dODT5w7lHN+suT3/jhG8APMhOP6u25Wtx4BDut5n4D2S9ofm4Tdc/xzwXXwa/hQ6OrYnfRst/o4xyE2YR9n0PufhabLiRRLdhiA/kxY2EuE3//y9wPm5KRQ4xwa3zkl1tZvPWacgTtzLCN+c1f26M8Y10uA03fCA33pJCt8EkBPVD4k3JgtE7Lb2R14rK8WWDj/J3Hcy1+eu8DXD2ODd1abUBhugxWwgxiBb70IIA6/agMFk3gEOTG0E63RGD5huFGwBJLqYPQpIZN7zsByx9EH50cAMgzyL24XiG5AYwxmMamPtbvm84f5iJnBa7aZr8JZPIPAVfd2B5ghJlpV4SOPXe6LPV5pxxoG1vkXnUsRBiXUnp6YrbwTUaPA5XxabrpoQkugX5eknICM02JyqDAQ2mKr1RBJK6gTiDGUYPluL8TZIhnLyN1BjOnw0NJJpB+zDaRBNft2TGD6NUoOw2EmowjzM0qFgm58PIFEvceBCDsXwwkQYSAjEqDTUdHtTAGzE6xbX8raBFaNQfzgcTqpd3iFBoc24iGMxgdsIbhW9ZN9BlMB9xI3m/BhniofBmmRqKmYcEIBI1f5hERYLdW5H5a9DnBl9+WK5uGchFJOLGEKbPCJ6bdKPA3RiXfEOCZ1bTbRxhv3t89/V0ni8y/eDxXWoyzVftOiu/oKX6sjFffJGtVphH96Z+kr5eZVOMaPv1R+m7RblsPvto3rarR3fvNgy6GS+KaV011Xk7nlaLu9msuru3s3Nwd+fh3YXAuDsNpqIb9dieSDFnF3nnW+qaMH1W1E37NGuzSdbQtJzMFr1mN0dNpqOB4Kk/ncZxNS/idxuikc5aVU1BSNPL3TirA0vpSTCe0RAXOQWwGK2OtT//EQAE4vU0K7PaNPEi6JOqXC+WwxH18Nsho3Zh9b99X8hxiO8H6VWezb5cltchJPfp7SG9yS5CIPzB7d//yaxc5yEE/eg9YBRNMSm7UMyHfTiP7yr3Gc7psqkKv8enHb3R5f9bSccNbu97SIafM3h/sdj49s+OTODf8H355PYQOjFcF53I17eHHeZPfbCbM6v/b+AkCWi/KW6KxfPvx1FxCD87XIW++pzlPv1/zXz5XuIHTZWXj3v/Wdr08s/OBH242D/Nm2ldrBjpAJD9op+a3ASPaGDI25N098Xt4WEB7LIDynx2eygndU7OQNeumw//X8PGQ1ms92Bgzga/P+vGX/vZYdqvbw2GIH5ZX7zM2nkIzH54eziS5e2D8j+/PbSvVrM+09kPbw/n/yPMuzmX9h4s7K1GvD8jb3r5Z4edb6+Df44mZmNC5j3mxa3uvP+0bHj3Z2dWvnkl87olJ+xN0bNr7uPbw6KsSx+S/fD2cL65gBXz3okz+ZPbQ4B6PF7OYEmWPZHoffn/GukYzN2+h2TEYdxCLIZe/NmRiW/Gl/p/vb7rJj2/gam1y8hfd4qHAfzsTPX/6ycpWFD/oBnaBOkW87P59Z+d2ZE++3Pkf357aE/zMm9zJJq/LGd5/Wae9UK5SIP3hf9mnuNtyWh/d54vn+dNM9TXhsa375f+nNKMPavznBP6z/Pz9svl06J527EtG9rdvrcvKA8/b0LI5rPbQ/luVb8lbnta1Dl80E7+t//tD18ewxWZjlAOrKHfKmESvnJ7vxxLUIPOW2zBvU+yW4moDzQiraCbxeNro/hGFsm+JorvjReprVkBJNKz5sW6LD/76Dwrm65W2TTw7hJdn2d6K3XdJpZj9RP7t12p01WyL/zlO6YJFuOYFo2u2HWXzaTJRykR4LKYYcns9XXT5osxGoxf/6JS1Xc+3h/vuGZfZMvinNTPm+ptTguv/N1xWWSNLMK+16rgw7s7e3fz2eJu08xKf2Y9MxV4HmayQi54/HvlvekzLV/l5x5HdCeo+6J9zXsHSHz2UUELDiJ5n+c0UUgQkOPd5vUSrXJG96MUjJJNsOSrzNLpMBpj+AtqXmcOFonALUF9EAi3hCYgJkUA4lYj4hU0eX15mdXTeVZ/lH6RvXueLy/aObHLzs7O++Kla2rfNFSzxnbbwfrWYSOrDq5R/X+WT/HvNz4BkWWvKOveCsMw8yBw1sviF63zggd9XuT1z8L89leM3meO/181x27p6YPm+dZUHFrR+WEQ8D0544ckEMGy0DcMO1gi+oZhmzzHbRVpxHiZjLuAQBq/LYDpNyOw/RWYHwaT/axI6Teg5/pA7XLON8wY/trONwzarvW8F8f80DlvKDT7/yz//awokE4UdTNXf4DZGVgt+WFMyAfL6c+K8HuLLO8lA31IdpFlGM5tuOGGSOZWqODNb5xNewstHwT/1hwbW8j4YbDrz4r++HBf4RvQQO9J+vgCw/9np+CHScDhFYD/z5LPX0j4ICL2QT+NLSZ8fUl5etN6wdcH/XLDusDX19pmTeDrQ+ivAnzQFA3xuZfXDTTF7x9kKYvuAily3SnibKvUFT0kTs1Kd/rFumyLVUkZhvb6s492xuPd3qi7cAwVIvDcVyHcb/WAktTlNYQiK0lgyW+ljHRvheRlXSyR+ijDcXSa3VKWQWALsPvN03yVLyGk8ZHepkfnSfT7teA72uUmKgRJ/dvwhLEe78sb1ur059R99f9BXtmw3v//Hp7xU/I/J7zj5Rh//835Rje/3Xb+BPe+C2d4t7dySNqczUcKj61agjDNNJv1NTDW0G6B0RA2P0u8tpFm+sY3zGyDaX9u3e8ukv/+OWE1L/r2UBpWT17i1p9T/+P/nzPXUOpaG9+Wr36W+CrMEvxcsxSi5f/38xJniH0M5IP/H3BPP/fNzf7fzjYucfoNMs8N/pGXrPXh+R///4AhhlLS3HgTW/z+P2d8YXO26kN/eFT1s6RGXHLZR8H79GeFf354MdhA8pzb/r8u/PI41+L9DSqTb4CFYnj83LDQD1cFvR8b/dAN0ynnfOidlt7Ia8PN1Sx/VtSSR5tkTT8Ow1uv8zbgfhdSy/cbYu7X03m+yGjdZFLR3EtKqpcz6FuvsNfA+e11GXwb6y8IAN6jL4kpN/UnLW7oE41u7teXyV6X/pex3tz3N3ckTmCvC/k4Blyc3ZvA+g5FD7j/ZawL3zG6qSNPa/T68b6LdeNpzJt6MRZ2gME3MfZtgbuE10AnrsFwZ6bNzZ0GqxYRFgu+jjJZ0KLTm6d1uuPs5whTr3Uw4hvSiYFNCWeIOnUf9dRp962uAvPedl91XaRwiLce/nCqdJAMt8yuRgbW5SlvYO6r/5eQZ1M2MEKaWycPgwENqHMeUe+7DYSJmKAujG+AJENZqwg5bpXgCobQtzA8Av/j/zcRQM3OxpFH8jDf4JB9S8nvyQff5CADw7dxqIO5g29wwH0bzm/7H3/w4Hthb2TYm0PjiMJ6XyvQ8yH4Re/TDx5mPE7bPMVDAd03OMPf3MDNKrKNKOx3j++K96Af0J/EOdlF/gXFGmXDn1Ics6a3F7L+TKFUU1w4EI8J5jLnjIUDatqcLc8rY4Q6GJkm5mudii/yNptReHNMiuo8m7YvsczfNDzcn8zKNTU5XUzy2dnyy3W7Wrc05HwxKQMTh4BsU/+P7/ZwfvzlCn8138QQCM2ChpB/uXyyLsqZxftZVjbd1f0BEIj0Ps/pc5lLChzb/OLaQnpRLW8JSMn31ASo1gP9cvk6u8yHcbuZhiHFHj8tsos6W/gUlE+MjGXUs9cFdeC/4fqjP4ldZ4t3R/9PAAAA//8+dXlEnZAAAA=="; }
        }
    }
}
