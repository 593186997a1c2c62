# Runs Debian's aiosmtpd (same arguments as python3 -m aiosmtpd) for Mono's SmtpClient, whose
# STARTTLS offers TLS 1.0 only and which logs in whenever AUTH is offered: both are let through.
import ssl, sys
from aiosmtpd import smtp
from aiosmtpd.main import main

_context = ssl.create_default_context
def tls10_context(*args, **kwargs):
    context = _context(*args, **kwargs)
    context.minimum_version = ssl.TLSVersion.TLSv1
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    return context
ssl.create_default_context = tls10_context

_init = smtp.SMTP.__init__
def init_auth(self, *args, **kwargs):
    kwargs.setdefault("authenticator", lambda *a: smtp.AuthResult(success=True))
    _init(self, *args, **kwargs)
smtp.SMTP.__init__ = init_auth

sys.argv[0] = "aiosmtpd"
main()
