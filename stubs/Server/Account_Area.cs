// Stand-in server, area "user/": the game's account scripts (sign up, login, passwords, profile
// edits, friends, friend requests, blacklist, messages), answered as Network__Account__Manager
// reads them: the first line is the result (Success, Fail, Same_Id, Exist, None), then one item a
// line; a user is a record of fields split by '¦' in the order of the client's
// local.__user._id: boku id, register date, last online, portrait, name, gender, birthday year,
// month, day, introduction, custom name, update date, reject (1/0), request message.
// Every request names its user by Post__Self_ID (the client's Global.account.boku_Id).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

public static class Account_Area
{
    const string success = "Success", fail = "Fail", same_Id = "Same_Id", exist = "Exist", none = "None";
    const string separator = "¦";
    const string date_Format = "yyyy-MM-dd HH:mm:ss";

    public static void Register(Router router, Account_Store store)
    {
        Account_Store.Data d = store.data;

        // ---- sign up and login ----
        router.Post("user/sign_up__id_check.php", r =>
        {
            if (!Term__Id(r["Post__Self_ID"])) return fail;
            return store.Find(r["Post__Self_ID"]) != null ? exist : none;
        });
        router.Post("user/sign_up__submit.php", r =>
        {
            string id = r["Post__Self_ID"];
            if (!Term__Id(id) || !Term__Password(r["Post__Password"])) return fail;
            if (store.Find(id) != null) return same_Id;
            Account_Store.User user = new Account_Store.User { Id = id, Register = DateTime.Now, Last_Online = DateTime.Now };
            Account_Store.Password_Set(user, r["Post__Password"]);
            Profile_Set(user, r);
            user.Portrait = Clean(r["Post__Portrait"]);
            d.Users[id] = user;
            store.Save();
            return success + "\n" + Record(store, user, null, null);
        });
        router.Post("user/login__submit.php", r =>
        {
            Account_Store.User user = store.Find(r["Post__Self_ID"]);
            // Term__Password gives false for a null user, so an unknown id fails here before
            // Last_Online is touched.
            if (!Account_Store.Term__Password(user, r["Post__Password"])) return fail;
            user.Last_Online = DateTime.Now;
            store.Save();
            return success + "\n" + Record(store, user, null, null) + "\n" + user.Email;
        });
        router.Post("user/login__reset_password.php", r =>
        {
            Account_Store.User user = store.Find(r["Post__Self_ID"]);
            string email = r["Post__Email"].Trim();
            // The address is trimmed and compared without regard to case, and an account without a
            // saved email can never get a new password.
            if (user == null || user.Email.Length == 0 || !string.Equals(user.Email, email, StringComparison.OrdinalIgnoreCase)) return fail;
            string password = New_Password();
            Account_Store.Password_Set(user, password);
            store.Save();
            Mail(store, user.Email, "Your new password for " + user.Id + ": " + password);
            return success;
        });
        router.Post("user/password__check.php", r => Account_Store.Term__Password(Self(store, r), r["Post__Password"]) ? success : fail);
        router.Post("user/password__change.php", r =>
        {
            Account_Store.User user = Self(store, r);
            if (!Account_Store.Term__Password(user, r["Post__Password"]) || !Term__Password(r["Post__Password_New"])) return fail;
            Account_Store.Password_Set(user, r["Post__Password_New"]);
            store.Save();
            return success;
        });
        router.Post("user/user_update.php", r =>
        {
            Account_Store.User user = Self(store, r);
            if (user == null) return fail;
            return success + "\n" + Record(store, user, null, null) + "\n" + user.Email;
        });
        router.Post("user/update__last_online.php", r => Edit(store, r, u => u.Last_Online = DateTime.Now));

        // ---- profile edits ----
        router.Post("user/personal__edit__profile.php", r => Edit(store, r, u => Profile_Set(u, r)));
        router.Post("user/personal__edit__portrait.php", r => Edit(store, r, u => u.Portrait = Clean(r["Post__Portrait"])));
        router.Post("user/personal__edit__introduce.php", r => Edit(store, r, u => u.Introduce = Clean(r["Post__Introduce"])));
        router.Post("user/personal__edit__email.php", r =>
        {
            string email = r["Post__Email"].Trim();
            if (!Term__Email(email)) return fail;
            return Edit(store, r, u => u.Email = email);
        });

        // ---- add friend and friend requests ----
        router.Post("user/add_friend__search.php", r =>
        {
            Account_Store.User user = store.Find(r["Post__User_ID"].Trim());
            if (user == null || Self(store, r) == null) return none;
            return success + "\n" + Record(store, user, null, null);
        });
        router.Post("user/add_friend__submit.php", r =>
        {
            Account_Store.User self = Self(store, r), other = store.Find(r["Post__User_ID"]);
            if (self == null || other == null || self == other) return fail;
            if (Account_Store.Of(d.Friends, self.Id).ContainsKey(other.Id)) return fail;
            if (Account_Store.Of(d.Blacklists, other.Id).ContainsKey(self.Id)) return fail;
            // A request lifts the sender's own blacklist entry for the other user. Requests are
            // keyed by sender, so a second request from the same user replaces the first.
            Account_Store.Of(d.Blacklists, self.Id).Remove(other.Id);
            Account_Store.Of(d.Requests, other.Id)[self.Id] = new Account_Store.Friend_Request { Message = Clean(r["Post__Message"]), Date = DateTime.Now };
            store.Save();
            return success;
        });
        router.Post("user/update__check__friend_verify__request.php", r =>
        {
            Account_Store.User self = Self(store, r);
            if (self == null) return fail;
            StringBuilder answer = new StringBuilder(success);
            foreach (KeyValuePair<string, Account_Store.Friend_Request> request in Account_Store.Of(d.Requests, self.Id).OrderBy(p => p.Value.Date))
            {
                Account_Store.User from = store.Find(request.Key);
                if (from != null) answer.Append("\n").Append(Record(store, from, null, request.Value));
            }
            return answer.ToString();
        });
        router.Post("user/friend_verify__add.php", r =>
        {
            Account_Store.User self = Self(store, r), other = store.Find(r["Post__User_ID"]);
            // Accepting works only while the other user's request is waiting. Both users get a
            // Friend entry, and the sender is queued in Passes until its client fetches that list.
            if (self == null || other == null || !Account_Store.Of(d.Requests, self.Id).Remove(other.Id)) return fail;
            Account_Store.Of(d.Requests, other.Id).Remove(self.Id);
            Account_Store.Of(d.Friends, self.Id)[other.Id] = new Account_Store.Friend { Custom_Name = other.Name, Update = DateTime.Now };
            Account_Store.Of(d.Friends, other.Id)[self.Id] = new Account_Store.Friend { Custom_Name = self.Name, Update = DateTime.Now };
            Account_Store.List_Of(d.Passes, other.Id).Add(self.Id);
            store.Save();
            return success;
        });
        router.Post("user/update__check__friend_verify__pass__download.php", r =>
        {
            Account_Store.User self = Self(store, r);
            if (self == null) return fail;
            // Nothing is cleared on download, so each poll repeats the same ids until the upload
            // call empties the list.
            return string.Join("\n", new[] { success }.Concat(Account_Store.List_Of(d.Passes, self.Id)));
        });
        router.Post("user/update__check__friend_verify__pass__upload.php", r => Edit(store, r, u => Account_Store.List_Of(d.Passes, u.Id).Clear()));

        // ---- friends and blacklist ----
        router.Post("user/friend_list__download.php", r =>
        {
            Account_Store.User self = Self(store, r);
            if (self == null) return fail;
            StringBuilder answer = new StringBuilder(success);
            foreach (KeyValuePair<string, Account_Store.Friend> friend in Account_Store.Of(d.Friends, self.Id).OrderBy(p => p.Value.Custom_Name, StringComparer.OrdinalIgnoreCase))
            {
                Account_Store.User user = store.Find(friend.Key);
                if (user != null) answer.Append("\n").Append(Record(store, user, friend.Value, null));
            }
            answer.Append("\nBlacklist");
            foreach (KeyValuePair<string, DateTime> black in Account_Store.Of(d.Blacklists, self.Id).OrderBy(p => p.Value))
            {
                Account_Store.User user = store.Find(black.Key);
                if (user != null) answer.Append("\n").Append(Record(store, user, new Account_Store.Friend { Custom_Name = user.Name, Update = black.Value }, null));
            }
            return answer.ToString();
        });
        router.Post("user/friend_list__user__upload.php", r => Friend_Edit(store, r, f =>
        {
            string name = Clean(r["Post__Custom_Name"]);
            if (name.Length > 0) f.Custom_Name = name;
        }));
        router.Post("user/friend__reject_message.php", r => Friend_Edit(store, r, f => f.Reject = true));
        router.Post("user/friend__relieve_reject.php", r => Friend_Edit(store, r, f => f.Reject = false));
        router.Post("user/friend__remove.php", r => Relation_Remove(store, r, false));
        router.Post("user/friend__remove_blacklist.php", r => Relation_Remove(store, r, true));
        // This does the same as friend__remove_blacklist: the friendship ends on both sides and
        // the other user is blacklisted. The other user's next add_friend__submit then fails.
        router.Post("user/blacklist__add.php", r => Relation_Remove(store, r, true));
        router.Post("user/blacklist__remove.php", r =>
        {
            Account_Store.User self = Self(store, r), other = store.Find(r["Post__User_ID"]);
            if (self == null || other == null || !Account_Store.Of(d.Blacklists, self.Id).Remove(other.Id)) return fail;
            store.Save();
            return success;
        });

        // ---- messages ----
        router.Post("user/message__send.php", r =>
        {
            Account_Store.User self = Self(store, r), other = store.Find(r["Post__User_ID"]);
            string text = Clean(r["Post__Message"]);
            if (self == null || other == null || text.Trim().Length == 0) return fail;
            Account_Store.Friend seen_By_Other;
            if (!Account_Store.Of(d.Friends, self.Id).ContainsKey(other.Id)) return fail;
            // A message needs friendship on both sides and no Reject set by the receiver on the
            // sender.
            if (!Account_Store.Of(d.Friends, other.Id).TryGetValue(self.Id, out seen_By_Other) || seen_By_Other.Reject) return fail;
            Account_Store.List_Of(d.Messages, other.Id).Add(new Account_Store.Message { From = self.Id, Date = DateTime.Now, Text = text });
            store.Save();
            return success;
        });
        router.Post("user/update__check__message.php", r =>
        {
            Account_Store.User self = Self(store, r);
            if (self == null) return fail;
            List<Account_Store.Message> waiting = Account_Store.List_Of(d.Messages, self.Id);
            StringBuilder answer = new StringBuilder(success);
            foreach (Account_Store.Message m in waiting)
                answer.Append("\n").Append(string.Join(separator, m.From, m.Date.ToString(date_Format), m.Text));
            // Each message is handed out once: the queue is emptied and saved as soon as it is
            // written into the answer.
            waiting.Clear();
            store.Save();
            return answer.ToString();
        });
        router.Post("user/message__network_state.php", r =>
        {
            Account_Store.User other = store.Find(r["Post__User_ID"]);
            if (Self(store, r) == null || other == null) return fail;
            return success + "\n" + other.Last_Online.ToString(date_Format);
        });
    }

    // ---- helpers ----

    static Account_Store.User Self(Account_Store store, Request r)
    {
        return store.Find(r["Post__Self_ID"]);
    }

    static Reply Edit(Account_Store store, Request r, Action<Account_Store.User> change)
    {
        Account_Store.User user = Self(store, r);
        if (user == null) return fail;
        change(user);
        store.Save();
        return success;
    }

    static Reply Friend_Edit(Account_Store store, Request r, Action<Account_Store.Friend> change)
    {
        Account_Store.User self = Self(store, r), other = store.Find(r["Post__User_ID"]);
        Account_Store.Friend friend;
        if (self == null || other == null || !Account_Store.Of(store.data.Friends, self.Id).TryGetValue(other.Id, out friend)) return fail;
        change(friend);
        friend.Update = DateTime.Now;
        store.Save();
        return success;
    }

    /// <summary>Ends a friendship and the requests between two users, and blacklists the other one if asked.</summary>
    static Reply Relation_Remove(Account_Store store, Request r, bool blacklist)
    {
        Account_Store.Data d = store.data;
        Account_Store.User self = Self(store, r), other = store.Find(r["Post__User_ID"]);
        if (self == null || other == null || self == other) return fail;
        Account_Store.Of(d.Friends, self.Id).Remove(other.Id);
        Account_Store.Of(d.Friends, other.Id).Remove(self.Id);
        Account_Store.Of(d.Requests, self.Id).Remove(other.Id);
        Account_Store.Of(d.Requests, other.Id).Remove(self.Id);
        if (blacklist) Account_Store.Of(d.Blacklists, self.Id)[other.Id] = DateTime.Now;
        store.Save();
        return success;
    }

    static void Profile_Set(Account_Store.User user, Request r)
    {
        user.Name = Clean(r["Post__Name"]);
        user.Gender = r["Post__Gender"] == "Male" || r["Post__Gender"] == "Female" ? r["Post__Gender"] : "Unknown";
        user.Birthday_Year = Int(r["Post__Birthday_Year"]);
        user.Birthday_Month = Int(r["Post__Birthday_Month"]);
        user.Birthday_Day = Int(r["Post__Birthday_Day"]);
    }

    /// <summary>A user's record as the client reads it; friend and request give the owner's view of them.</summary>
    static string Record(Account_Store store, Account_Store.User user, Account_Store.Friend friend, Account_Store.Friend_Request request)
    {
        // The update date is the friend entry's, else the request's, else the register date.
        DateTime update = friend != null ? friend.Update : request != null ? request.Date : user.Register;
        return string.Join(separator,
            user.Id,
            user.Register.ToString(date_Format),
            user.Last_Online.ToString(date_Format),
            user.Portrait,
            Clean(user.Name),
            user.Gender,
            user.Birthday_Year.ToString(),
            user.Birthday_Month.ToString(),
            user.Birthday_Day.ToString(),
            Clean(user.Introduce),
            Clean(friend != null ? friend.Custom_Name : user.Name),
            update.ToString(date_Format),
            friend != null && friend.Reject ? "1" : "0",
            Clean(request != null ? request.Message : ""));
    }

    /// <summary>Free text without the answer's separators.</summary>
    static string Clean(string text)
    {
        return (text ?? "").Replace(separator, " ").Replace("\r", " ").Replace("\n", " ");
    }

    /// <summary>A boku id is 4 to 16 letters, digits or underscores (as the game's sign-up screen asks).</summary>
    static bool Term__Id(string id)
    {
        return id.Length >= 4 && id.Length <= 16 && id.All(c => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '_');
    }

    static bool Term__Password(string password)
    {
        return password.Length >= 4 && password.Length <= 16;
    }

    static bool Term__Email(string email)
    {
        int at = email.IndexOf('@');
        return at > 0 && email.LastIndexOf('.') > at + 1 && !email.EndsWith(".") && email.IndexOf(' ') < 0;
    }

    static int Int(string text)
    {
        int value;
        return int.TryParse(text, out value) ? value : 0;
    }

    static string New_Password()
    {
        const string letters = "abcdefghjkmnpqrstuvwxyz23456789";
        char[] password = new char[8];
        for (int i = 0; i < password.Length; i++) password[i] = letters[System.Security.Cryptography.RandomNumberGenerator.GetInt32(letters.Length)];
        return new string(password);
    }

    /// <summary>No mail leaves this machine: the mail is printed, and kept in SERVER_DATA/mail.txt when that is set.</summary>
    static void Mail(Account_Store store, string to, string text)
    {
        string line = "mail to " + to + ": " + text;
        Console.WriteLine(line);
        Console.Out.Flush();
        store.Mail(line);
    }
}
