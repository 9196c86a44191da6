"""SMTP server on 127.0.0.1 for the e-mail logging test: STARTTLS with the given certificate,
AUTH required (user "log", password "secret"); each mail received is written, decoded, to the out folder."""
import email, pathlib, ssl, sys, time, warnings
warnings.simplefilter("ignore")
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

port, out, cert, key = int(sys.argv[1]), pathlib.Path(sys.argv[2]), sys.argv[3], sys.argv[4]

class Handler:
    async def handle_DATA(self, server, session, envelope):
        name = out / ("%d.eml" % len(list(out.glob("*.eml"))))
        message = email.message_from_bytes(envelope.content)
        body = message.get_payload(decode=True).decode()
        name.write_text("MAIL FROM: %s\nSubject: %s\n\n%s" % (envelope.mail_from, message["Subject"], body))
        return "250 OK"

def authenticator(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=auth_data.login == b"log" and auth_data.password == b"secret")

context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.load_cert_chain(cert, key)
# Mono's default TLS provider speaks TLS 1.0 only.
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
controller = Controller(Handler(), hostname="127.0.0.1", port=port, tls_context=context, require_starttls=True,
                        authenticator=authenticator, auth_required=True, auth_require_tls=True)
controller.start()
print("ready", flush=True)
time.sleep(60)
controller.stop()
